/*
 * Lets the user pick either an MDS assessment for an episode or a chart document, filtered by
 * category and document type, and hands the choice back through ReturnVal and LinkTextValue. The
 * caller runs Initialize, which parses the incoming id, picks a mode from NavLocation and switches
 * on one of two overlapping grids. In chart mode, binding the category combo starts a chain that
 * fills the document-type combo and then the grid. Both grids bind the shared dvGridData view, and
 * the row handler, PositionGrid and Select all read the same CurrencyManager from the form's
 * BindingContext. Select writes a result whose format depends on the mode, while Cancel puts back
 * the values given to Initialize.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.EMR {
    /// <summary>
    /// Dialog for selecting an MDS record or a chart document.
    /// </summary>
    public class FormMDSSelect : System.Windows.Forms.Form
    {
        /// <summary>
        /// Id of the current row, updated by each grid load and row change.
        /// </summary>
        public int DocID;
        /// <summary>
        /// Raw inputs to Initialize, held only so btnCancel_Click can restore them unchanged.
        /// </summary>
        private string OrigDocID;
        private string OrigLinkText;
        /// <summary>
        /// Display text for the chosen record, built by btnSelect_Click and read through
        /// LinkTextValue.
        /// </summary>
        private string LinkText = "";
        /// <summary>
        /// Stays "0", with LinkText empty, if the dialog is closed without either button.
        /// </summary>
        public  string RDocID = "0";

        /// <summary>
        /// The one view behind whichever grid is visible; each grid load replaces it, and every
        /// position read in this form indexes it.
        /// </summary>
        private DataView dvGridData;
        private int EpisodeID;
        /// <summary>
        /// A value of 1 puts Initialize in MDS mode; btnSelect_Click builds the chart-style result
        /// only when it is 2.
        /// </summary>
        private int NavLocation;
        private int OrgUnitID;
        /// <summary>
        /// Set by Initialize from its argument or from the ":::" suffix; the chart grid is loaded
        /// with the flag of the chosen document type instead.
        /// </summary>
        private int GroupFlag;

        /// <summary>
        /// Name of the id column read from each row, either "MDSID" or "DocumentID"; Initialize
        /// sets it before any grid is loaded.
        /// </summary>
        private string strDocIDCol = "";

        #region Windows Designer generated code

        private System.ComponentModel.IContainer components;
        private DataGridCustom dgDocs;
        private VelretoButton btnSelect;
        private VelretoButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private CustomComboBox ddDocType;
        private CustomComboBox ddChartCat;
        private DataGridCustom dgDocs1;
        #endregion

        public FormMDSSelect()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Holds "0" until a button is pressed, a plain id string after Select in MDS mode, the
        /// composite "category%document:::flag" string after Select in chart mode, or the original
        /// input after Cancel.
        /// </summary>
        public String ReturnVal
        {
            get { return RDocID; }
        }

        public String LinkTextValue
        {
            get { return LinkText; }
        }



        /// <summary>
        /// DocID must hold an integer, optionally with a category prefix before '%', or
        /// Convert.ToInt32 throws. The SecurityContext must already be in the cache, because its
        /// OrgUnitID and keys are read here and by the loads.
        /// </summary>
        public void Initialize(string DocID, int GroupFlag, int NavLocation, int EpisodeID, string LinkText)
        {
            // The form stays hidden while one grid or the filter box is switched on and its data
            // loaded, and is shown once at the end.
            this.Visible = false;

            // A value like "42:::3" carries both parts: DocID becomes 42 and the group flag 3, and
            // the GroupFlag argument is ignored.
            if (DocID.Contains(":::")) {
                string [] sFields = DocID.Replace(":::","|").Split('|');
                // For "7%42:::3", sFields[0] is "7%42", IndexOf('%') is 1, and Substring(2) gives
                // "42". Without a '%', IndexOf returns -1, so the whole field is parsed.
                this.DocID = Convert.ToInt32(sFields[0].Substring(sFields[0].IndexOf('%') + 1));
                this.GroupFlag = Convert.ToInt32(sFields[1]);
            }
            else {
                this.DocID = Convert.ToInt32(DocID);
                this.GroupFlag = GroupFlag;
            }
            this.EpisodeID = EpisodeID;
            this.NavLocation = NavLocation;

            // The raw string is kept, including any ":::" part, so Cancel hands back exactly what
            // was passed in.
            OrigDocID = DocID;
            OrigLinkText = LinkText;

            // Kept for the category-document lookup.
            OrgUnitID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

            // Saved before the grid load, which overwrites this.DocID with the first row's id.
            int iRequestedID = this.DocID;
            if (NavLocation == 1)
            {
                strDocIDCol = "MDSID";
                this.groupBox1.Enabled = false;
                dgDocs.Visible = true;
                dgDocs1.Visible = false;
                // When rows exist, this call replaces this.DocID with the id of the first row.
                LoadMDSGrid(strDocIDCol);
            }
            else
            {
                strDocIDCol = "DocumentID";
                this.groupBox1.Enabled = true;
                dgDocs.Visible = false;
                dgDocs1.Visible = true;
                // Chart mode makes no repositioning call: the grid is filled through the combo
                // events, and its first row becomes current.
                LoadChartCategory();
            }

            this.Visible = true;

            // The grid is moved to the requested record once it is shown; Mono's DataGrid refuses
            // a new current row before its handle exists.
            if (NavLocation == 1 && iRequestedID > 0)
            {
                PositionGrid(iRequestedID);
            }
        }
        
        private void LoadMDSGrid(string strDocIDCol)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The episode comes from Initialize, so that must run first.
            DataSet ds = (new Velreto.Server.MDS()).GetMDSMain(EpisodeID, sc.GenerateKey());

            // Sorted by MDSDate ascending, so row 0 is the earliest assessment. Grid positions
            // index this sorted view.
            dvGridData = new DataView(ds.Tables[0],"","MDSDate",DataViewRowState.CurrentRows);

            // The table style is built only once. Reloads reuse it, and MappingName must equal the
            // returned table's name or the columns are not applied.
            if (dgDocs.TableStyles.Count == 0)
            {
                dgDocs.CaptionVisible = false;

				DataGridTableStyle ts = new DataGridTableStyle();
				ts.MappingName = "MDSMain";
				ts.RowHeadersVisible = false;

                DataGridColumnStyle cs = new DataGridShortDateColumn();
                cs.MappingName = "MDSDate";
                cs.HeaderText = "Date";
                cs.Width = 70;
                cs.NullText = "";
                this.AddGridColumn(cs,ts);

                cs = new DataGridTextBoxColumnCustom();
                cs.MappingName = "PDesc";
                cs.HeaderText = "Primary Reason";
                cs.Width = 180;
                this.AddGridColumn(cs,ts);

                cs = new DataGridTextBoxColumnCustom();
                cs.MappingName = "FDesc";
                cs.HeaderText = "Form Type";
                cs.Width = 180;
                this.AddGridColumn(cs,ts);

                cs = new DataGridShortDateColumn();
                cs.MappingName = "SubmissionDate";
                cs.HeaderText = "Processing Date";
                cs.Width = 70;
                cs.NullText = "";
                this.AddGridColumn(cs,ts);

                dgDocs.TableStyles.Add(ts);
            }

            // Clearing first drops the grid's binding to the previous view before the new view is
            // bound.
            dgDocs.DataSource = null;
            dgDocs.DataSource = dvGridData;

            // With no rows, Select stays disabled, because it reads dvGridData[cm.Position].
            if (dvGridData.Count >= 1)
            {
                CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
                // The first row of the sorted view becomes the current DocID; PositionGrid then
                // finds it at index 0 and sets the position to 0.
                this.DocID = (int)dvGridData[0][strDocIDCol];
                PositionGrid(this.DocID);
                btnSelect.Enabled = true;
            }
            else
            {
                btnSelect.Enabled = false;
            }
        }

        private void LoadChartGrid(int xEMRDocumentTypeID,int GroupFlag, int EpisodeID)
        {
            int iOrgUnitID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

            Velreto.Server.EMR emrList = new Velreto.Server.EMR();
            // Lists the documents of the chosen type and group flag for the episode stored by
            // Initialize and the user's org unit.
            DataSet ds = emrList.DocumentListSelect(xEMRDocumentTypeID, GroupFlag, this.EpisodeID, 0, iOrgUnitID,
                                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Sorted by CreateDate, so the first row is the oldest document.
            dvGridData = new DataView(ds.Tables[0],"","CreateDate",DataViewRowState.CurrentRows);

            if (dgDocs1.TableStyles.Count == 0)
            {
                dgDocs1.CaptionVisible = false;

                DataGridTableStyle ts = new DataGridTableStyle();
                // Must equal the name of the table DocumentListSelect returns, or the grid falls
                // back to showing its raw columns.
                ts.MappingName = "DocumentList";
                ts.RowHeadersVisible = false;

                DataGridColumnStyle cs = new DataGridTextBoxColumnCustom();
                cs.MappingName = "CreateUser";
                cs.HeaderText = "Created By";
                cs.Width = 125;
                this.AddGridColumn(cs,ts);

                cs = new DataGridTextBoxColumnCustom();
                cs.MappingName = "CreateDate";
                cs.HeaderText = "Created On";
                cs.Width = 125;
                this.AddGridColumn(cs,ts);

                cs = new DataGridTextBoxColumnCustom();
                cs.MappingName = "ModifyUser";
                cs.HeaderText = "Modified By";
                cs.Width = 125;
                this.AddGridColumn(cs,ts);

                cs = new DataGridTextBoxColumnCustom();
                cs.MappingName = "ModifyDate";
                cs.HeaderText = "Modified On";
                cs.Width = 125;
                this.AddGridColumn(cs,ts);

                dgDocs1.TableStyles.Add(ts);
            }

            dgDocs1.DataSource = null;
            dgDocs1.DataSource = dvGridData;

            if (dvGridData.Count >= 1)
            {
                CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
                // As in LoadMDSGrid, the oldest document becomes current and DocID is set to its
                // id.
                this.DocID = (int)dvGridData[0][strDocIDCol];
                PositionGrid(this.DocID);
                btnSelect.Enabled = true;
            }
            else
            {
                btnSelect.Enabled = false;
            }
        }

        /// <summary>
        /// Appends one column style to the table style; columns appear in the order they are added.
        /// </summary>
        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// InitializeComponent wires dgDocs1's CurrentCellChanged here. Each row change copies the
        /// highlighted row's id into DocID, which the chart branch of btnSelect_Click puts into
        /// RDocID.
        /// </summary>
        private void dgDocs_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // This is the same CurrencyManager the bound grid moves, so cm.Position matches the
            // highlighted row.
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            this.DocID = (int)dvGridData[cm.Position][strDocIDCol];

            if (DocID != (int)dvGridData[cm.Position][strDocIDCol])
            {
                PositionGrid(DocID);
            }
        }

        private void dgDocs1_CurrentCellChanged(object sender, System.EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            this.DocID = (int)dvGridData[cm.Position][strDocIDCol];

            if (DocID != (int)dvGridData[cm.Position][strDocIDCol])
            {
                PositionGrid(DocID);
            }
        }

        /// <summary>
        /// This is a linear search in view order. If no row has MoveID, the position stays where it
        /// is.
        /// </summary>
        private void PositionGrid(int MoveID)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            int x = 0;
            bool blnFound = false;

            // Ids in view order [5, 9, 12] with MoveID 12: the loop stops with x at 2, so the
            // position becomes 2. With MoveID 7, the loop runs off the end and nothing moves.
            foreach (DataRowView drv in dvGridData)
            {
                if ((int)drv[strDocIDCol] == MoveID)
                {
                    blnFound = true;
                    break;
                }
                x++;
            }

            if (blnFound)
            {
                // Moving the CurrencyManager moves the highlighted row in whichever grid is bound
                // to dvGridData.
                cm.Position = x;
            }
        }

        /// <summary>
        /// Select is enabled only after a load that returned rows, so cm.Position points at a real
        /// row of dvGridData.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];

            if (NavLocation == 2)
            {
                // The combo is bound to a DataTable, so its selected item is a DataRowView
                // carrying the type's GroupFlag and Description.
                DataRowView drvDocType = (DataRowView)ddDocType.SelectedItem;
                DataRowView drvDoc = dvGridData[cm.Position];
                // The format is "category%document:::groupflag". For category 7, document 42 and
                // flag 3 this gives "7%42:::3". It uses the DocID field kept by the cell-change
                // handler, not a fresh read of the row.
                RDocID = ddChartCat.SelectedValue.ToString() + "%" + DocID + ":::" + drvDocType["GroupFlag"].ToString();
                // The date uses the default DateTime format of the current culture, unlike the
                // fixed MM/dd/yyyy of the MDS branch.
                LinkText = drvDocType["Description"].ToString() + " / " + Convert.ToDateTime(drvDoc["CreateDate"]).ToString();
            }
            else
            {
                // In MDS mode the result is just the row's MDSID as a string, for example "42",
                // which Initialize can parse again without the ":::" branch.
                RDocID = dvGridData[cm.Position][strDocIDCol].ToString();
                DataRowView drv = dvGridData[cm.Position];
                DateTime dt;
                // Type "D" rows take their date from R4 and all others from A3A. Both are parsed
                // with the current culture; an empty or non-date value leaves the date out.
                if (drv["RecordType"].ToString() == "D")
                    DateTime.TryParse(drv["R4"].ToString(), out dt);
                else
                    DateTime.TryParse(drv["A3A"].ToString(), out dt);
                // The date is written as MM/dd/yyyy, followed by the primary reason.
                LinkText = (dt == DateTime.MinValue ? "" : dt.ToString("MM/dd/yyyy")) + " / " + drv["PDesc"].ToString();
            }

            // Select sets no DialogResult, so callers read ReturnVal and LinkTextValue to learn
            // what was picked.
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Both outputs go back to the values given to Initialize, so the caller sees no
            // change.
            RDocID = OrigDocID;
            LinkText = OrigLinkText;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void LoadChartCategory()
        {
            this.groupBox1.Enabled = true;

            Velreto.Server.EMR emrChartCat = new Velreto.Server.EMR();
            // Loads the chart categories for the user's org unit; this binding is what starts the
            // filter chain.
            DataSet ds = emrChartCat.EMRWFChartCategory_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            ddChartCat.ValueMember = "xEMRChartCategoryID";
            ddChartCat.DisplayMember = "Description";
            // The members are set before DataSource so that SelectedValue is already the category
            // id, which the (int) cast in ddChartCategory_SelectedIndexChanged needs. Binding
            // selects the first row, which raises SelectedIndexChanged and fills the document-type
            // list, then the grid.
            ddChartCat.DataSource = ds.Tables[0];
        }

        private void ddChartCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whenever the category changes, and the first time when LoadChartCategory binds
            // the combo.
            Velreto.Server.EMR emrChartCat = new Velreto.Server.EMR();
            // The cast needs SelectedValue to be the integer id column.
            DataSet ds = emrChartCat.EMRChartCategoryDocuments_Select((int)ddChartCat.SelectedValue, OrgUnitID,
                                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            ddDocType.ValueMember = "xEMRDocumentTypeID";
            ddDocType.DisplayMember = "Description";
            // Binding this list selects its first type, which raises
            // ddDocType_SelectedIndexChanged and reloads the grid.
            ddDocType.DataSource = ds.Tables[0];
        }

        private void ddDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the type id and group flag from the selected row and reloads the grid for
            // them, replacing dvGridData.
            DataRowView drvMain = (DataRowView)ddDocType.SelectedItem;
            // The group flag comes from the chosen document type, and it is also written into
            // RDocID on Select.
            LoadChartGrid(Convert.ToInt32(drvMain.Row["xEMRDocumentTypeID"]), Convert.ToInt32(drvMain.Row["GroupFlag"]), EpisodeID);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids share the same location and size, so Initialize shows one and hides the
        /// other. Only dgDocs1 has a CurrentCellChanged handler wired here, and both combos are
        /// wired to their SelectedIndexChanged handlers, which drive the chart filter chain.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMDSSelect));
            this.dgDocs = new DataGridCustom();
            this.btnSelect = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ddDocType = new CustomComboBox();
            this.ddChartCat = new CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgDocs1 = new DataGridCustom();
            ((System.ComponentModel.ISupportInitialize)(this.dgDocs)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDocs1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDocs
            // 
            this.dgDocs.AllowSorting = false;
            this.dgDocs.BackColor = System.Drawing.Color.White;
            this.dgDocs.BackgroundColor = System.Drawing.Color.White;
            this.dgDocs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDocs.CaptionVisible = false;
            this.dgDocs.DataMember = "";
            this.dgDocs.EpisodeNumber = "";
            this.dgDocs.FlatMode = true;
            this.dgDocs.ForeColor = System.Drawing.Color.Black;
            this.dgDocs.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgDocs.Location = new System.Drawing.Point(6, 82);
            this.dgDocs.MultipleEpisodes = false;
            this.dgDocs.MultiSelect = false;
            this.dgDocs.Name = "dgDocs";
            this.dgDocs.PanelName = "";
            this.dgDocs.ParentRowsVisible = false;
            this.dgDocs.ReadOnly = true;
            this.dgDocs.RowHeadersVisible = false;
            this.dgDocs.SelectionBackColor = System.Drawing.Color.White;
            this.dgDocs.SelectionForeColor = System.Drawing.Color.Black;
            this.dgDocs.Size = new System.Drawing.Size(500, 222);
            this.dgDocs.TabIndex = 30;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(340, 310);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(80, 32);
            this.btnSelect.TabIndex = 31;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(426, 310);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ddDocType);
            this.groupBox1.Controls.Add(this.ddChartCat);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 67);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Resident Chart Filter";
            // 
            // ddDocType
            // 
            this.ddDocType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddDocType.FormattingEnabled = true;
            this.ddDocType.Location = new System.Drawing.Point(222, 36);
            this.ddDocType.Name = "ddDocType";
            this.ddDocType.Size = new System.Drawing.Size(255, 21);
            this.ddDocType.TabIndex = 5;
            this.ddDocType.SelectedIndexChanged += new System.EventHandler(this.ddDocType_SelectedIndexChanged);
            // 
            // ddChartCat
            // 
            this.ddChartCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddChartCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddChartCat.FormattingEnabled = true;
            this.ddChartCat.Location = new System.Drawing.Point(6, 36);
            this.ddChartCat.Name = "ddChartCat";
            this.ddChartCat.Size = new System.Drawing.Size(206, 21);
            this.ddChartCat.TabIndex = 4;
            this.ddChartCat.SelectedIndexChanged += new System.EventHandler(this.ddChartCategory_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(219, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Document Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Chart Category";
            // 
            // dgDocs1
            // 
            this.dgDocs1.AllowSorting = false;
            this.dgDocs1.BackColor = System.Drawing.Color.White;
            this.dgDocs1.BackgroundColor = System.Drawing.Color.White;
            this.dgDocs1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDocs1.CaptionVisible = false;
            this.dgDocs1.DataMember = "";
            this.dgDocs1.EpisodeNumber = "";
            this.dgDocs1.FlatMode = true;
            this.dgDocs1.ForeColor = System.Drawing.Color.Black;
            this.dgDocs1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgDocs1.Location = new System.Drawing.Point(6, 82);
            this.dgDocs1.MultipleEpisodes = false;
            this.dgDocs1.MultiSelect = false;
            this.dgDocs1.Name = "dgDocs1";
            this.dgDocs1.PanelName = "";
            this.dgDocs1.ParentRowsVisible = false;
            this.dgDocs1.ReadOnly = true;
            this.dgDocs1.RowHeadersVisible = false;
            this.dgDocs1.SelectionBackColor = System.Drawing.Color.White;
            this.dgDocs1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgDocs1.Size = new System.Drawing.Size(500, 222);
            this.dgDocs1.TabIndex = 34;
            this.dgDocs1.CurrentCellChanged += new System.EventHandler(this.dgDocs_CurrentCellChanged);
            // 
            // FormMDSSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 344);
            this.Controls.Add(this.dgDocs1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dgDocs);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMDSSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgDocs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDocs1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
