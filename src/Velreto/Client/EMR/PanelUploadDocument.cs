/*
 * Manages the uploaded EMR document templates in a panel. Initialize loads the document list from
 * the server and binds it to a read-only grid, and moving through the grid copies the current row
 * into the edit fields. Add and Edit switch the fields on. Save validates them, reads the chosen
 * layout file and its sibling files into string fields, sends everything in one server call, and
 * rebinds the grid to the DataSet the server returns. The grid view, its currency manager and the
 * remembered document ID are shared by nearly all handlers, and Initialize must run first because
 * it builds the view. Other handlers regenerate or preview a template on the server, and export
 * cached support DataSets to one XML file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;

using System.Windows.Forms;
using System.Xml;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Server;


namespace Velreto.Client.EMR
{
	/// <summary>
    /// Summary description for PanelUploadDocument.
	/// </summary>
	public class PanelUploadDocument : Velreto.Client.Common.CustomUserControl, Velreto.Client.Common.iGlobalSetup
	{
        #region Uploaded Documents Objects
        /// <summary>
        /// Bound to dvGridData. Its CurrentCellChanged event either refreshes the fields from the
        /// new row or, while editing, asks before discarding changes.
        /// </summary>
        private Velreto.Client.Common.DataGridCustom dgdDocs;
        #endregion

        #region Members
        /// <summary>
        /// Organizational unit read from the security context in Initialize and sent with each
        /// upload, in both add and edit mode.
        /// </summary>
        private int OrgUnitID;
            /// <summary>
            /// View over the first table of dsDocuments, rebuilt by each fillReportInfo call.
            /// Handlers get the view's currency manager through BindingContext, so a new view
            /// starts with its own position.
            /// </summary>
            DataView dvGridData;
            /// <summary>
            /// ID of the document the panel is on. Add sets it to 0 for a new document. It is read
            /// by Save, by the print menu handlers and by the discard check in the grid handler,
            /// and updated by PopulateUI and after a save.
            /// </summary>
            int xEMRDocumentTypeID;
            /// <summary>
            /// These four strings hold the layout, schema, DFD and default XML text that GetFiles
            /// reads from disk. They keep their values between saves until GetFiles or the
            /// edit-mode prompt in IsValid replaces them.
            /// </summary>
            string strXAML;
            string str6NXSD;
            string strDFD;
            string strXML;
            /// <summary>
            /// DataSet returned by the server: the Documents and xEMRDocumentClassification tables
            /// from Initialize, and after a save also the NewID table.
            /// </summary>
            DataSet dsDocuments;
            bool editmode;
            /// <summary>
            /// Either "add" or "edit", set by the matching button. IsValid chooses its file checks
            /// and Save chooses its upload branch by this value.
            /// </summary>
            string mode = "";
            /// <summary>
            /// Set to 1 when the Auto-Complete box is ticked, otherwise 0. Only IsValid sets it,
            /// and both upload calls send it.
            /// </summary>
            int AutoComplete;
		#endregion

		#region Menu Objects
        /// <summary>
        /// Generate/Preview menu. btnPrintTemplate_Click attaches it to the print button or removes
        /// it, depending on the current ID.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnuAction;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		#endregion

        #region Controls
        /// <summary>
        /// Container that owns cmnuAction, which is created with it. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label6;
        private Velreto.Client.Common.VelretoButton btnSelect;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.TextBox txtNewTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private Velreto.Client.Common.MenuButton btnPrintTemplate;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.TextBox txtFilePath;
        private Velreto.Client.Common.VelretoButton btnGenerate;
        private Velreto.Client.Common.CustomComboBox cmbParentType;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.CustomComboBox cmbDisplay;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.CustomComboBox cmbFooter;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.CustomComboBox cmbHeader;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDescription;
        private Velreto.Client.Common.CustomComboBox cmbClassification;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckBox chkAutoComplete;
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Only builds the controls. Data loading and list filling happen in Initialize.
        /// </summary>
        public PanelUploadDocument()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region iGlobalSetup Members
        /// <summary>
        /// True while the edit fields are enabled. EnableUI sets it.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }
        #endregion

        #region Public Procedures
        public void Initialize()
        {
            // Access levels above 2 hide the panel and skip all setup.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).
                CheckAccess("Upload Documents", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }
            //fill the comboBoxes
            cmbHeader.Items.Clear();
            // The item order is stored. The selected index is saved as HeaderType and read back as
            // an index, so 0 None, 1 Medical Record, 2 Facility Name and 3 Both must keep these
            // positions.
            cmbHeader.Items.Add("None");
            cmbHeader.Items.Add("Medical Record");
            cmbHeader.Items.Add("Facility Name");
            cmbHeader.Items.Add("Both");
            cmbHeader.SelectedIndex = 0;

            cmbFooter.Items.Clear();
            // This list uses the same index scheme as the header list, saved as FooterType.
            cmbFooter.Items.Add("None");
            cmbFooter.Items.Add("Medical Record");
            cmbFooter.Items.Add("Facility Name");
            cmbFooter.Items.Add("Both");
            cmbFooter.SelectedIndex = 0;

            cmbDisplay.Items.Clear();
            // The index is saved as DisplayType, so 0 Both, 1 Print Only and 2 Display Only must
            // keep this order.
            cmbDisplay.Items.Add("Both");
            cmbDisplay.Items.Add("Print Only");
            cmbDisplay.Items.Add("Display Only");
            cmbDisplay.SelectedIndex = 0;

            // The org unit is read once here and reused for every later upload from this panel.
            OrgUnitID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

            Velreto.Server.EMR emr = new Velreto.Server.EMR();

            // One call returns both the document list and the classification list. fillReportInfo
            // reads the Documents table by name, while the grid view takes Tables[0].
            dsDocuments = emr.EMRDocuments_Select(
                           ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            cmbClassification.DisplayMember = "Description";
            // PopulateUI sets SelectedValue from the row's classification ID, and Save casts it to
            // int, so this column must hold int values.
            cmbClassification.ValueMember = "xEMRDocumentClassificationID";            
            cmbClassification.DataSource = 
                dsDocuments.Tables["xEMRDocumentClassification"];
            // Setting index 0 requires at least one classification row.
            cmbClassification.SelectedIndex = 0;

            // fillReportInfo binds the grid and picks the current ID. PopulateUI then copies that
            // row into the fields.
            fillReportInfo(dsDocuments);
            PopulateUI();
            // editmode is still false here, so moving through the grid refreshes the fields
            // without prompting until Add or Edit is pressed.
            groupBox1.Enabled = false;
            this.Visible = true;
        }  
        #endregion

        #region Private Procedures
        /// <summary>
        /// Rebuilds the parent list and the grid view from ds, then moves the grid back to
        /// xEMRDocumentTypeID. It is called from Initialize and after each successful save.
        /// </summary>
        private void fillReportInfo(DataSet ds)
        {
            // Keeping the passed DataSet lets IsValid's duplicate-name check and the grid see the
            // server's latest list.
            dsDocuments = ds;
            // Clone copies only the columns, so the parent list starts empty and gets a "None" row
            // with ID 0 first. That row sits at index 0, which ClearUI selects, and its value 0 is
            // what save sends for no parent.
            DataTable tmpDocs = dsDocuments.Tables["Documents"].Clone();
            
            DataRow tmpDoc = tmpDocs.NewRow();
            tmpDoc["xEMRDocumentTypeID"] = 0;
            tmpDoc["Description"] = "None";
            // The "None" row needs a value in every column, so MinValue and zeros fill them.
            tmpDoc["UploadDate"] = DateTime.MinValue;
            tmpDoc["HeaderType"] = 0;
            tmpDoc["FooterType"] = 0;
            tmpDoc["DisplayType"] = 0;
            tmpDoc["ParentType"] = 0;
            tmpDoc["GroupIndicator"] = 0;
            tmpDoc["AutoComplete"] = 0;
            tmpDocs.Rows.Add(tmpDoc);
            // Only top-level documents (ParentType 0) are offered as parents, so a document that
            // has a parent can never be chosen as one.
            foreach (DataRow dr in dsDocuments.Tables["Documents"].Rows)
            {
                if ((int)dr["ParentType"] == 0)
                {
                    tmpDoc = tmpDocs.NewRow();
                    // The (int) casts unbox, so these columns must hold Int32 values. A DBNull in
                    // any of them throws an InvalidCastException.
                    tmpDoc["xEMRDocumentTypeID"] = (int)dr["xEMRDocumentTypeID"];
                    tmpDoc["Description"] = dr["Description"].ToString();
                    tmpDoc["UploadDate"] = 
                        Convert.ToDateTime(dr["UploadDate"]);
                    tmpDoc["HeaderType"] = (int)dr["HeaderType"];
                    tmpDoc["FooterType"] = (int)dr["FooterType"];
                    tmpDoc["DisplayType"] = (int)dr["DisplayType"];
                    tmpDoc["ParentType"] = (int)dr["ParentType"];
                    tmpDoc["GroupIndicator"] = (int)dr["GroupIndicator"];   
                    tmpDoc["AutoComplete"] = (int)dr["AutoComplete"];                    
                    tmpDocs.Rows.Add(tmpDoc);
                }
            }

            // Clearing the source first means the list binds to tmpDocs once, with both member
            // names already set.
            cmbParentType.DataSource = null;
            cmbParentType.ValueMember = "xEMRDocumentTypeID";
            cmbParentType.DisplayMember = "Description";
            cmbParentType.DataSource = tmpDocs;

            // An empty filter and sort keep all current rows in table order.
            dvGridData = new DataView(dsDocuments.Tables[0],
                  "", "",
                  DataViewRowState.CurrentRows);
            dgdDocs.PanelName = "Upload Documents";
            // This method runs again after every save. The style is built only once because the
            // grid keeps it, and a second style with the same mapping name is rejected.
            if (dgdDocs.TableStyles.Count == 0)
            {
                // Hiding row headers on the style applies them whenever this style is in use for
                // the bound list.
                DataGridTableStyle uploadTable = new DataGridTableStyle();                
                uploadTable.RowHeadersVisible = false;
                // The style applies only while the view's table is named "Documents". The view is
                // built over Tables[0], so that table must be the documents table.
                uploadTable.MappingName = "Documents";

                DataGridColumnStyle docTypeIDColumn =
                    new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                docTypeIDColumn.MappingName = "xEMRDocumentTypeID";
                docTypeIDColumn.HeaderText = "Type ID";
                docTypeIDColumn.Width = 60;
                AddGridColumn(docTypeIDColumn, uploadTable);

                DataGridColumnStyle descriptionColumn =
                    new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                descriptionColumn.MappingName = "Description";
                descriptionColumn.HeaderText = "Description";
                descriptionColumn.Width = 240;
                AddGridColumn(descriptionColumn, uploadTable);

                DataGridTextBoxColumnCustom uploadDateColumn =
                    new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                uploadDateColumn.MappingName = "UploadDate";
                uploadDateColumn.HeaderText = "Upload Date";
                uploadDateColumn.Width = 100;
                // UploadDate values show as two-digit month, two-digit day and four-digit year
                // separated by slashes. NullText shows a DBNull date as a blank cell.
                uploadDateColumn.Format = "MM/dd/yyyy";
                uploadDateColumn.NullText = "";
                AddGridColumn(uploadDateColumn, uploadTable);

                dgdDocs.TableStyles.Add(uploadTable);
            }
            // Setting the source to null first makes the grid drop the old view before it binds
            // the new one.
            dgdDocs.DataSource = null;
            dgdDocs.DataSource = dvGridData;

            // The new view gets its own currency manager, which starts at row 0, or -1 when the
            // view is empty. With no remembered ID, the first row's ID is taken. With one,
            // PositionGrid moves to that row, for example to latestID after a save.
            CurrencyManager _cm = (CurrencyManager)this.BindingContext[dvGridData];
            if (xEMRDocumentTypeID == 0 && _cm.Position == 0)
            {
                xEMRDocumentTypeID = (int)dvGridData[0]["xEMRDocumentTypeID"];
            }
            else if (_cm.Position > 0)
            {
                xEMRDocumentTypeID = (int)dvGridData[_cm.Position]["xEMRDocumentTypeID"];
            }
            PositionGrid(xEMRDocumentTypeID);
        }

        /// <summary>
        /// Appends cs to ts. Columns show in the grid in the order they are added: type ID,
        /// description, then upload date.
        /// </summary>
        private void AddGridColumn(DataGridColumnStyle cs,
            DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// The fields are only disabled, not reloaded, so the entered values stay on screen until
        /// the grid moves. "No" keeps the edit session open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(
                "Are you sure you want to discard your changes?"
                , "Confirm Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                EnableUI(false);
            }

        }

        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// This is a linear search over the unsorted view, so the loop count equals the row's
        /// position. If the ID is not in the view, the position is left unchanged.
        /// </summary>
        private void PositionGrid(int MoveID)
        {
            CurrencyManager _cm = (CurrencyManager)this.BindingContext[dvGridData];

            // x counts the rows passed. When the loop breaks, x is the matching row's index. For
            // example, a match on the third row leaves x at 2.
            int x = 0;
            bool foundrecord = false;
            foreach (DataRowView drv in dvGridData)
            {
                if ((int)drv["xEMRDocumentTypeID"] == MoveID)
                {
                    foundrecord = true;
                    break;
                }
                x = x + 1;
            }
            if (foundrecord)
            {
                _cm.Position = x;
            }
        }

        /// <summary>
        /// Only .xaml files are offered. GetFiles finds the sibling files by swapping that
        /// extension.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Please Locate the file to Upload";
            fd.DefaultExt = "xaml";
            fd.Filter = "XAML Files|*.xaml";
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                // Only the path is stored here. The files are read later, when Save calls IsValid.
                txtFilePath.Text = fd.FileName;
                // Save becomes usable once a file is chosen.
                btnSave.Enabled = true;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            mode = "add";
            // ID 0 marks a new document. Save sends 0, and the print menu is not attached.
            xEMRDocumentTypeID = 0;
            // ClearUI runs before EnableUI so the new record starts from the default entries, with
            // the parent list on "None".
            ClearUI();
            EnableUI(true);
        }

        /// <summary>
        /// This also sets editmode, which makes row changes in the grid ask before discarding
        /// edits.
        /// </summary>
        private void EnableUI(bool Value)
        {
            // While the group box is disabled, every control inside it acts as disabled. The
            // per-control values below take effect once the box is enabled again.
            groupBox1.Enabled = Value;
            editmode = Value;
            btnSelect.Enabled = Value;
            btnCancel.Enabled = Value;
            btnSave.Enabled = Value;
            cmbHeader.Enabled = Value;
            cmbFooter.Enabled = Value;
            cmbDisplay.Enabled = Value;
            cmbParentType.Enabled = Value;
            cmbClassification.Enabled = Value;
            txtDescription.ReadOnly = !Value;
            txtDescription.TabStop = Value;
             
        }

        /// <summary>
        /// ClearUI runs first so that fields this row does not set fall back to their defaults: the
        /// parent when ParentType is 0, and auto-complete when the value is not 1.
        /// </summary>
        private void PopulateUI()
        {
            CurrencyManager _cm =
                (CurrencyManager)this.BindingContext[dvGridData];
            ClearUI();
            // The position is -1 when the view has no rows, which leaves the cleared fields and
            // the old ID in place.
            if (_cm.Position >= 0)
            {
                DataRowView thisRow = dvGridData[_cm.Position];
                // The grid handler compares this ID with the newly selected row to decide whether
                // to prompt.
                xEMRDocumentTypeID =
                    (int)dvGridData[_cm.Position]["xEMRDocumentTypeID"];
                txtNewTitle.Text =
                    dvGridData[_cm.Position]["Description"].ToString();
                // The stored types are used as list indexes, so HeaderType and FooterType must be
                // 0 to 3 and DisplayType 0 to 2. Any other value makes the index setter throw.
                cmbHeader.SelectedIndex =
                    (int)dvGridData[_cm.Position]["HeaderType"];
                cmbFooter.SelectedIndex =
                    (int)dvGridData[_cm.Position]["FooterType"];
                cmbDisplay.SelectedIndex =
                    (int)dvGridData[_cm.Position]["DisplayType"];
                if ((int)dvGridData[_cm.Position]["ParentType"] != 0)
                {
                    cmbParentType.SelectedValue =
                        (int)dvGridData[_cm.Position]["ParentType"];
                }
                // A grouped document never has a parent. The list is forced to "None" and
                // disabled, and IsValid skips the parent check while the list is disabled.
                if ((int)dvGridData[_cm.Position]["GroupIndicator"] != 0)
                {
                    cmbParentType.SelectedIndex = 0;
                    cmbParentType.Enabled = false;
                }

                cmbClassification.SelectedValue =
                    (int)dvGridData[_cm.Position]["xEMRDocumentClassificationID"];
                txtDescription.Text =
                    dvGridData[_cm.Position]["LongDescription"].ToString();

                // Only the value 1 checks the box.
                if ((int)dvGridData[_cm.Position]["AutoComplete"]==1)
                {
                    chkAutoComplete.Checked = true;
                }
            }
        }

        /// <summary>
        /// Resets the edit fields to their first entries or to empty text. It does not change
        /// xEMRDocumentTypeID, mode or the enabled state.
        /// </summary>
        private void ClearUI()
        {
            txtNewTitle.Text = "";
            txtFilePath.Text = "";
            cmbHeader.SelectedIndex = 0;
            cmbFooter.SelectedIndex = 0;
            cmbDisplay.SelectedIndex = 0;
            cmbParentType.SelectedIndex = 0;
            txtDescription.Text = "";
            cmbClassification.SelectedIndex = 0;
            chkAutoComplete.Checked = false;
        }

        /// <summary>
        /// EnableUI must come before PopulateUI. In the other order it would re-enable the parent
        /// list that PopulateUI disables for grouped documents.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // In edit mode, Save sends the current ID, so the grid row selected when Edit is
            // pressed is the record that gets updated.
            mode = "edit";
            EnableUI(true);
            PopulateUI();
        }

        /// <summary>
        /// The Generate/Preview menu is attached only when a document is selected. After Add the ID
        /// is 0, so the menu is removed.
        /// </summary>
        private void btnPrintTemplate_Click(object sender, EventArgs e)
        {
            if (this.xEMRDocumentTypeID != 0)
            {
                this.btnPrintTemplate.ContextMenuStrip = this.cmnuAction;
            }
            else
            {
                this.btnPrintTemplate.ContextMenuStrip = null;
            }
        }

        private void generateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The currency manager is used only to name the document in the message. The template
            // request itself uses xEMRDocumentTypeID.
            CurrencyManager _cm =
                (CurrencyManager)this.BindingContext[dvGridData];

            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            try
            {
                emr.GenerateTemplate(this.xEMRDocumentTypeID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // The cached "EMRForms" entry is dropped so it is not reused after the template is
                // regenerated.
                if (Cache.CheckCacheExists("EMRForms"))
                    Cache.RemovefromCache("EMRForms");
                MessageBox.Show("The Template for Document: \n\""
                    + dvGridData[_cm.Position]["Description"].ToString()
                    + "\"\nhas been generated on the Server");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Template was not Generated\n"
                    + ex.StackTrace.ToString()
                    );
            }           
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set only when the existence check returns without throwing. The download form opens
            // only in that case.
            bool test = false;
            // The preview is the server file EMRTemplate\<ID>.pdf, for example EMRTemplate\12.pdf
            // for ID 12.
            string sfName = @"EMRTemplate\" + this.xEMRDocumentTypeID + ".pdf";
            long lng = 0;
            FileDownload fd = new FileDownload();
            try
            {
                // This call serves as an existence check. Any exception is taken to mean the PDF
                // has not been generated.
                fd.FilePartCount(-1, sfName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey(), ref lng);
                test = true;
            }
            catch
            {
                MessageBox.Show("You must \"Generate\" this document before you can preview it");
            }
            if (test==true)
            {
                Velreto.Client.FileInterface.FormFileDownload tempForm
                   = new Velreto.Client.FileInterface.FormFileDownload
                   (new string[] { sfName }, true);
                tempForm.EMR = true;                    
                // The download runs on its own thread while the dialog is shown modally. The
                // thread is aborted once the dialog closes, which has no effect if it has already
                // finished.
                Thread tmpThread = new Thread(new ThreadStart(tempForm.DownloadFile));
                tmpThread.Start();
                tempForm.ShowDialog(this);
                if (tmpThread != null)
                {
                    tmpThread.Abort();
                }                     
            }
        }

        /// <summary>
        /// Exports thirteen cached support DataSets into one XML file chosen by the user. The file
        /// defaults to CacheData.xml in the user's Documents folder.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile1 = new SaveFileDialog();
            saveFile1.Title = "Save Cache Data";
            saveFile1.InitialDirectory =
                System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.Personal);
            saveFile1.Filter = "Xml Documents (*.xml)|*.xml";
            saveFile1.FileName = "CacheData.xml";
            if (saveFile1.ShowDialog(this) == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(saveFile1.FileName))
                {
                    // Each DataSet becomes one child of <DataSets>, in the order appended below.
                    XmlDocument doc = new XmlDocument();
                    // Keeps the whitespace of the imported DataSet markup when the document is
                    // saved.
                    doc.PreserveWhitespace = true;
                    doc.LoadXml(@"<?xml version=""1.0"" ?>" +
                        "<DataSets></DataSets>");


                    // Each cached DataSet is copied, so renaming and serializing never touch the
                    // cached instance. Every entry must be present in the cache, because a missing
                    // one throws before the file is saved.
                    DataSet tmpds =
                        ((DataSet)Cache.GetCacheObject("AdvanceDirectiveSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("BillingSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("ClientSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("ClinicianSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                    ((DataSet)Cache.GetCacheObject("GroupAttendanceSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("MDSPRISupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Copy();
                    // The export's element name comes from DataSetName, so this copy is renamed to
                    // "OrgUnitSupport".
                    tmpds.DataSetName = "OrgUnitSupport";
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("ServiceSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("StatusSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("TransportationSupport")).Copy();
                    AppendNode(doc, tmpds);

                    tmpds =
                        ((DataSet)Cache.GetCacheObject("UserGroupStatusSupport")).Copy();
                    AppendNode(doc, tmpds);

                    doc.Save(saveFile1.FileName);
                }
            }
           
        }

        /// <summary>
        /// Serializes the DataSet with its inline schema, so column types can be restored on read,
        /// and appends its root element under the target's document element.
        /// </summary>
        private void AppendNode(XmlDocument root, DataSet ds)
        {
             StringBuilder dsBuilder = new StringBuilder();
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(dsBuilder);
            ds.WriteXml(xmlWriter, XmlWriteMode.WriteSchema);
 
            XmlDocument doc2 = new XmlDocument();
            doc2.LoadXml(dsBuilder.ToString());
            // Selecting by the root element's own name from the document node returns the root
            // element itself.
            XmlNode node = doc2.SelectSingleNode(doc2.DocumentElement.Name);
            
            // ImportNode is needed because a node owned by doc2 cannot be appended to another
            // document.
            root.DocumentElement.AppendChild(root.ImportNode(node,true));
        }

        /// <summary>
        /// Validates the fields, asks for confirmation on add, and sends both modes through the
        /// same server call. On success it rebuilds the grid from the DataSet the server returns.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Collects the error text. An empty value after the upload means success and triggers
            // the reload at the end.
            string tempStr = "";
            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            // IsValid reads strXAML, str6NXSD, strDFD and strXML from disk, and both upload calls
            // send these fields.
            if (IsValid())
            {
            	//create a description table for the long description
                DataSet descDS = new DataSet("DescDS");
                // The long description goes to the server as a one-row table "DescTab" inside the
                // DataSet "DescDS".
                DataTable descTab = new DataTable("DescTab");
                descTab.Columns.Add(new DataColumn("LongDescription", typeof(string)));
                DataRow newdesc = descTab.NewRow();
                newdesc["LongDescription"] = txtDescription.Text;
                descTab.Rows.Add(newdesc);
                descDS.Tables.Add(descTab);
            	
                if (mode == "add")
                {
                    if (DialogResult.OK == MessageBox.Show(
                        "You are about to upload " + txtNewTitle.Text + ", Are you sure?",
                        "Upload Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        try
                        {
                            // An ID of 0 uploads a new document. Edit mode passes the selected ID
                            // instead.
                            dsDocuments =
                                emr.EMRChartUploadDocument(
                                    txtNewTitle.Text,
                                    OrgUnitID,
                                    0,
                                    str6NXSD,
                                    strXAML,
                                    strDFD,
                                    strXML,
                                    cmbHeader.SelectedIndex,
                                    cmbFooter.SelectedIndex,
                                    cmbDisplay.SelectedIndex,                                    
                                    (int)cmbParentType.SelectedValue,
                                    (int)cmbClassification.SelectedValue,
                                    AutoComplete,
                                    descDS,
                                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                        }
                        catch
                        {
                            // The server exception is replaced by this message. dsDocuments keeps
                            // its previous value because the assignment never completed.
                            tempStr += "A problem occurred while uploading your Document, Please try again.\n\r";
                        }
                    }
                    else
                    {
                        // Declining the confirmation leaves the panel in add mode with the fields
                        // as entered.
                        return;
                    }
                    if (tempStr == "")
                    {
                        MessageBox.Show("The Document has been Uploaded to the Server");
                    }
                    else
                    {
                        MessageBox.Show(tempStr

                            , "The following Errors have occured, Please Correct.");
                    }
                }
                else if (mode == "edit")
                {
                    try
                    {
                        dsDocuments =
                                emr.EMRChartUploadDocument(
                                    txtNewTitle.Text,
                                    OrgUnitID,
                                    xEMRDocumentTypeID,
                                    str6NXSD,
                                    strXAML,
                                    strDFD,
                                    strXML,
                                    cmbHeader.SelectedIndex,
                                    cmbFooter.SelectedIndex,
                                    cmbDisplay.SelectedIndex,
                                    (int)cmbParentType.SelectedValue,
                                    (int)cmbClassification.SelectedValue,
                                    AutoComplete,
                                    descDS,
                                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    }
                    catch
                    {
                        tempStr += "A problem occured saving you changes to the document, Please try agin.\n\r";
                    }
                    if (tempStr == "")
                    {
                        MessageBox.Show("The Revisions you have requested have been made on the Server");
                    }
                    else
                    {
                        MessageBox.Show(tempStr

                            , "The following Errors have occured, Please Correct.");
                    }
                }
                // The server result replaces dsDocuments and must hold a "NewID" table whose first
                // row gives latestID. That ID is stored before fillReportInfo so the grid lands on
                // the saved document before PopulateUI reads the position.
                if (tempStr == "")
                {
                    // ClearUI and EnableUI(false) end the edit session before the grid is rebuilt.
                    // The row change raised by rebinding then refreshes the fields instead of
                    // prompting.
                    ClearUI();
                    EnableUI(false);
                    xEMRDocumentTypeID = 
                        (int)dsDocuments.Tables["NewID"].Rows[0]["latestID"];
                    fillReportInfo(dsDocuments);
                    PopulateUI();
                }
            }
        }

        /// <summary>
        /// Setting the position in PositionGrid raises this event again. The ID then matches the
        /// edited record, so no second prompt appears. Moving between cells of the same row never
        /// prompts.
        /// </summary>
        private void dgdDocs_CurrentCellChanged(object sender, EventArgs e)
        {
            if (editmode)
            {
                CurrencyManager _cm =
                    (CurrencyManager)this.BindingContext[dvGridData];
                // After Add the ID is 0, so selecting any existing row raises the prompt.
                if (xEMRDocumentTypeID != (int)dvGridData[_cm.Position]["xEMRDocumentTypeID"])
                {
                    if (MessageBox.Show(
                        "Are you sure you want to discard your changes?"
                        , "Discard Changes?", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                        == DialogResult.Yes)
                    {
                        // "Yes" ends the edit and loads the newly chosen row. PopulateUI also
                        // updates xEMRDocumentTypeID to that row.
                        EnableUI(false);
                        PopulateUI();
                    }
                    else
                    {
                        // "No" moves the grid back to the record being edited.
                        PositionGrid(xEMRDocumentTypeID);
                    }
                }
            }
            else
            {
                PopulateUI();
            }
        }

     
       

        /// <summary>
        /// Shows all errors in one message and returns false if there are any. In edit mode, a "No"
        /// to the prompt returns false without a message. AutoComplete is set here, so this must
        /// run before the upload reads it.
        /// </summary>
        private bool IsValid()
        {
            string tempReturn = "";
            if (txtNewTitle.Text == "")
            {
                tempReturn += "Document Display Name Required\n\r";
            }
            // Adding requires a chosen file, a name that no stored document uses, and a complete
            // set of files.
            if (mode == "add")
            {
            	//make sure a valid file was selected
                if (txtFilePath.Text == "")
                {
                    tempReturn += "You must select a file to load\n\r";
                }
                
                // The duplicate check is trimmed and case-insensitive, runs only when adding, and
                // adds one line per matching document.
                foreach(DataRow dr in this.dsDocuments.Tables["Documents"].Rows)
                {
                	// For example, " Intake Form " matches a stored "INTAKE FORM". Two stored rows
                	// with that name add two lines.
                	if(txtNewTitle.Text.Trim().ToUpper() == dr["Description"].ToString().Trim().ToUpper())
                		{
                		  tempReturn += "Duplicate Document Name\n\r";
                		}
                }
                // Files are read only when the earlier checks have passed.
                if (tempReturn.Length == 0)
                {
                    //Load Up the selected file
                    //and make sure all file types are present
                    if(GetFiles().Length!=0)
                        tempReturn += GetFiles().ToString();

                    //make sure both required files are present
                    if (tempReturn.Length == 0)
                    {
                        // An empty layout or schema file still passes GetFiles, which only checks
                        // that the files exist, but it fails here.
                        if (strXAML.Length == 0)
                        {
                            tempReturn += "The Document being loaded is missing the Layout Information file\n\r";
                        }
                        if (str6NXSD.Length == 0)
                        {
                            tempReturn += "The Document being loaded is missing the Schema Information file\n\r";
                        }
                    }
                }
            }
            // In edit mode the name, lists and description can change without a new file, after
            // the confirmation below.
            if (mode == "edit")
            {
                if (txtFilePath.Text == "")
                {
                    // "Yes" empties all four file strings, so no content kept from an earlier load
                    // in these fields is sent.
                    if (DialogResult.Yes == MessageBox.Show(
                        "You are about to update a form without changing the actual form data, Is this correct?"
                        , "Form Update?", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        strXML = "";
                        strXAML = "";
                        str6NXSD = "";
                        strDFD = "";
                    }
                    else
                    {
                        tempReturn += "You must select a file to load\n\r";
                        return false;
                    }
                }
                else
                {
                    // The name check must pass before any new file is read.
                    if (tempReturn.Length == 0)
                    {
                        if(GetFiles().Length!=0)
                        tempReturn += GetFiles().ToString();

                        //make sure both required files are present
                        if (tempReturn.Length == 0)
                        {
                            if (strXAML.Length == 0)
                            {
                                tempReturn += "The Document being loaded is missing the Layout Information file\n\r";
                            }
                            if (str6NXSD.Length == 0)
                            {
                                tempReturn += "The Document being loaded is missing the Schema Information file\n\r";
                            }
                        }
                    }
                }

            }
            // These checks run only when the earlier ones passed, so a failing name or file check
            // leaves AutoComplete unchanged.
            if (tempReturn.Length == 0)
            {
                if (cmbHeader.SelectedIndex == -1)
                {
                    tempReturn += "The field \"Header\" is required\n\r";
                }
                if (cmbFooter.SelectedIndex == -1)
                {
                    tempReturn += "The field \"Footer\" is required\n\r";
                }
                if (cmbDisplay.SelectedIndex == -1)
                {
                    tempReturn += "The field \"Display\" is required\n\r";
                }
                if (cmbParentType.SelectedIndex == -1 &&
                    cmbParentType.Enabled == true)
                {
                    tempReturn += "The field \"Parent Document\" is required\n\r";
                }
                if(chkAutoComplete.Checked==true)
                {
                    AutoComplete = 1;
                }
                else
                {
                    AutoComplete = 0;
                }
            }
            if (tempReturn.Length == 0)
            {
                return true;
            }
            else
            {
                MessageBox.Show(tempReturn

                    , "The following Errors have occured, Please Correct.");
                return false;
            }
        }

        /// <summary>
        /// Reads the layout file named in txtFilePath and its three sibling files into the string
        /// fields. Returns an empty string on success, otherwise the error lines.
        /// </summary>
        private string GetFiles()
        {
            // fName is rewritten step by step through the sibling extensions, so each error line
            // names the exact path that was looked for.
            string fName = txtFilePath.Text;
            string tmpError = "";
            // Set to false when any sibling file is missing. The collected lines are then
            // returned.
            bool filesFound = true;
            string str = string.Empty;


            //load the xaml
            if (fName != string.Empty)
            {
                // A missing layout file returns at once, before any string field is changed.
                if (!File.Exists(fName))
                {
                    return "Could not locate the required Layout Information file " + fName + "\n\r";
                }
                // StreamReader detects the encoding from a byte order mark and reads UTF-8
                // otherwise.
                StreamReader sr = new StreamReader(fName);
                //This is the XAML, as a string
                str = sr.ReadToEnd();
                // Single quotes become &apos; in the layout, schema and DFD text. The default XML
                // text is kept as read.
                str = str.Replace("'", "&apos;");
                strXAML = str;
                sr.Close();

                // Sibling files are found by swapping extensions: "Intake.xaml" gives
                // "Intake.xml", then "Intake.6nxsd", then "Intake.dfd". Replace is case-sensitive
                // and changes every occurrence, so ".xaml" must appear once, in lower case, as the
                // extension.
                fName = fName.Replace(".xaml", ".xml");

                //Open the Default XML
                if (File.Exists(fName))
                {
                    StreamReader xmlSR = new StreamReader(fName);
                    //This is the XML, as a string
                    str = xmlSR.ReadToEnd();
                    this.strXML = str;
                    xmlSR.Close();
                }
                else
                {
                    // A missing file does not stop the remaining lookups, so every missing file is
                    // listed in one message.
                    tmpError += "Could not locate the required .XML file " + fName + "\n\r";
                    filesFound = false;
                }
                fName = fName.Replace(".xml", ".6nxsd");
                if (File.Exists(fName))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, no external DTD or entity is fetched while the schema
                    // loads.
                    doc.XmlResolver = null;
                    doc.Load(fName);
                    // The path is relative to the document, so only Field elements directly under
                    // a root named Schema lose their DefaultValue. The stored schema carries no
                    // defaults.
                    foreach (XmlElement xe in doc.SelectNodes("Schema/Field"))
                    {
                        // The try lets the loop continue past any element whose attribute removal
                        // throws.
                        try
                        { xe.RemoveAttribute("DefaultValue"); }
                        catch { }
                    }
                    // InnerXml returns the whole modified document as text, including any XML
                    // declaration.
                    str = doc.InnerXml;
                    str = str.Replace("'", "&apos;");
                    str6NXSD = str;
                }
                else
                {
                    tmpError += "Could not locate the required Schema file " + fName + "\n\r";
                    filesFound = false;
                }
                fName = fName.Replace(".6nxsd", ".dfd");

                //Open the DFD
                if (File.Exists(fName))
                {
                    StreamReader dfdSR = new StreamReader(fName);
                    //This is the DFD, as a string
                    str = dfdSR.ReadToEnd();
                    str = str.Replace("'", "&apos;");
                    this.strDFD = str;
                    dfdSR.Close();
                }
                else
                {
                    tmpError += "Could not locate the required Default Document file " + fName + "\n\r";
                    filesFound = false;
                }
            }
            else
            {
                tmpError += "You must select a file to load\n\r";
            }
            if (filesFound)
            {
                return string.Empty;
            }
            else
            {
                return tmpError;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer container, and with it the context menu it owns, before the base
        /// control is disposed.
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

			base.Dispose( disposing );
		}
		#endregion

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.dgdDocs = new Velreto.Client.Common.DataGridCustom();
            this.txtNewTitle = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAutoComplete = new System.Windows.Forms.CheckBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cmbClassification = new Velreto.Client.Common.CustomComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbParentType = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDisplay = new Velreto.Client.Common.CustomComboBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFooter = new Velreto.Client.Common.CustomComboBox();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.cmbHeader = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmnuAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenerate = new Velreto.Client.Common.VelretoButton();
            this.btnPrintTemplate = new Velreto.Client.Common.MenuButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgdDocs)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.cmnuAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Document Display Name";
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(559, 26);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(32, 23);
            this.btnSelect.TabIndex = 22;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // dgdDocs
            // 
            this.dgdDocs.AllowSorting = false;
            this.dgdDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgdDocs.BackColor = System.Drawing.Color.White;
            this.dgdDocs.BackgroundColor = System.Drawing.Color.White;
            this.dgdDocs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdDocs.CaptionVisible = false;
            this.dgdDocs.DataMember = "";
            this.dgdDocs.EpisodeNumber = "";
            this.dgdDocs.FlatMode = true;
            this.dgdDocs.ForeColor = System.Drawing.Color.Black;
            this.dgdDocs.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdDocs.Location = new System.Drawing.Point(109, 20);
            this.dgdDocs.MultipleEpisodes = false;
            this.dgdDocs.MultiSelect = false;
            this.dgdDocs.Name = "dgdDocs";
            this.dgdDocs.PanelName = "";
            this.dgdDocs.ParentRowsVisible = false;
            this.dgdDocs.ReadOnly = true;
            this.dgdDocs.RowHeadersVisible = false;
            this.dgdDocs.SelectionBackColor = System.Drawing.Color.White;
            this.dgdDocs.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdDocs.Size = new System.Drawing.Size(524, 231);
            this.dgdDocs.TabIndex = 24;
            this.dgdDocs.CurrentCellChanged += new System.EventHandler(this.dgdDocs_CurrentCellChanged);
            // 
            // txtNewTitle
            // 
            this.txtNewTitle.Location = new System.Drawing.Point(8, 28);
            this.txtNewTitle.Name = "txtNewTitle";
            this.txtNewTitle.Size = new System.Drawing.Size(254, 20);
            this.txtNewTitle.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.Controls.Add(this.chkAutoComplete);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Controls.Add(this.cmbClassification);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbParentType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbDisplay);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbFooter);
            this.groupBox1.Controls.Add(this.txtFilePath);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.cmbHeader);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtNewTitle);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(60, 295);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(603, 255);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // chkAutoComplete
            // 
            this.chkAutoComplete.AutoSize = true;
            this.chkAutoComplete.Location = new System.Drawing.Point(462, 111);
            this.chkAutoComplete.Name = "chkAutoComplete";
            this.chkAutoComplete.Size = new System.Drawing.Size(95, 17);
            this.chkAutoComplete.TabIndex = 45;
            this.chkAutoComplete.Text = "Auto-Complete";
            this.chkAutoComplete.UseVisualStyleBackColor = true;
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Location = new System.Drawing.Point(8, 149);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(588, 62);
            this.txtDescription.TabIndex = 44;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 133);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 43;
            this.lblDescription.Text = "Description";
            // 
            // cmbClassification
            // 
            this.cmbClassification.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassification.FormattingEnabled = true;
            this.cmbClassification.Location = new System.Drawing.Point(8, 109);
            this.cmbClassification.Name = "cmbClassification";
            this.cmbClassification.Size = new System.Drawing.Size(219, 21);
            this.cmbClassification.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 41;
            this.label7.Text = "Classification";
            // 
            // cmbParentType
            // 
            this.cmbParentType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbParentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParentType.FormattingEnabled = true;
            this.cmbParentType.Location = new System.Drawing.Point(236, 109);
            this.cmbParentType.Name = "cmbParentType";
            this.cmbParentType.Size = new System.Drawing.Size(220, 21);
            this.cmbParentType.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(233, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Parent Document";
            // 
            // cmbDisplay
            // 
            this.cmbDisplay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplay.FormattingEnabled = true;
            this.cmbDisplay.Location = new System.Drawing.Point(323, 69);
            this.cmbDisplay.Name = "cmbDisplay";
            this.cmbDisplay.Size = new System.Drawing.Size(149, 21);
            this.cmbDisplay.TabIndex = 36;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(430, 217);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(320, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "Display";
            // 
            // cmbFooter
            // 
            this.cmbFooter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFooter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFooter.FormattingEnabled = true;
            this.cmbFooter.Location = new System.Drawing.Point(165, 69);
            this.cmbFooter.Name = "cmbFooter";
            this.cmbFooter.Size = new System.Drawing.Size(149, 21);
            this.cmbFooter.TabIndex = 35;
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(268, 28);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(287, 20);
            this.txtFilePath.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(162, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Footer";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(516, 217);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbHeader
            // 
            this.cmbHeader.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeader.FormattingEnabled = true;
            this.cmbHeader.Location = new System.Drawing.Point(8, 69);
            this.cmbHeader.Name = "cmbHeader";
            this.cmbHeader.Size = new System.Drawing.Size(149, 21);
            this.cmbHeader.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Header";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(265, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "File Location";
            // 
            // cmnuAction
            // 
            this.cmnuAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateToolStripMenuItem,
            this.printToolStripMenuItem});
            this.cmnuAction.Name = "cmnuAction";
            this.cmnuAction.Size = new System.Drawing.Size(122, 48);
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.generateToolStripMenuItem.Text = "Generate";
            this.generateToolStripMenuItem.Click += new System.EventHandler(this.generateToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.printToolStripMenuItem.Text = "Preview";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnGenerate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGenerate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Icon = "go_24";
            this.btnGenerate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerate.Location = new System.Drawing.Point(663, 257);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.btnGenerate.Size = new System.Drawing.Size(100, 32);
            this.btnGenerate.TabIndex = 30;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGenerate.UseVisualStyleBackColor = false;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnPrintTemplate
            // 
            this.btnPrintTemplate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrintTemplate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrintTemplate.ContextMenuStrip = this.cmnuAction;
            this.btnPrintTemplate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintTemplate.Icon = "print_24";
            this.btnPrintTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintTemplate.Location = new System.Drawing.Point(490, 257);
            this.btnPrintTemplate.Name = "btnPrintTemplate";
            this.btnPrintTemplate.Padding = new System.Windows.Forms.Padding(0, 0, 18, 0);
            this.btnPrintTemplate.Size = new System.Drawing.Size(143, 32);
            this.btnPrintTemplate.TabIndex = 27;
            this.btnPrintTemplate.Text = "Print Template";
            this.btnPrintTemplate.UseVisualStyleBackColor = false;
            this.btnPrintTemplate.Click += new System.EventHandler(this.btnPrintTemplate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_24";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(109, 257);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnAdd.Size = new System.Drawing.Size(80, 32);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(198, 257);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // PanelUploadDocument
            // 
            this.AccessibleName = "Chart Category Assignment";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgdDocs);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPrintTemplate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnGenerate);
            this.Name = "PanelUploadDocument";
            this.Size = new System.Drawing.Size(792, 560);
            ((System.ComponentModel.ISupportInitialize)(this.dgdDocs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cmnuAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
