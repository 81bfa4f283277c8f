using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
    public class PanelHardClose : Common.CustomUserControl, iFacilitySetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Data.DataSet ds;
        private System.Windows.Forms.ListBox lstDates;
        private System.Windows.Forms.GroupBox groupBox1;
        private Common.VelretoButton btnDelete;
        private Common.VelretoButton btnAdd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        public Common.DateTimePickerCustom dtpcCloseDate;
        private Common.VelretoButton btnCancel;
        private Common.VelretoButton btnSave;
        private bool editmode;
        private int FacilityHardCloseID;
        private SecurityContext sc;
        private Common.MenuButton btnEdit;
        private System.Windows.Forms.ContextMenuStrip cmnuEdit;
        private System.Windows.Forms.ToolStripMenuItem miGLIntegration;
        private System.Windows.Forms.ToolStripMenuItem miHardClose;
        private System.Windows.Forms.GroupBox grpHardClose;
        private System.Windows.Forms.GroupBox grpGL;
        private Common.CustomComboBox cmbIntegrationType;
        private System.Windows.Forms.Label lblIntegrationType;
        private System.Data.DataView dv;
        private System.Windows.Forms.Panel panel1;
        private int GLExportTypeID; // updated by storing the SelectedIndex of cmbIntegrationType

        private System.Xml.XmlDocument xdParams;
        private string editFlag = string.Empty;

        private Common.CustomComboBox cmbFileFormat;
        private System.Windows.Forms.Label label2;
        private string EditType = string.Empty;
        private string Company = string.Empty; //Quickbooks Integration
        private string SummaryType = string.Empty;

        public PanelHardClose()
        {
            InitializeComponent();
        }

        public bool EditMode
        {
            get { return editmode; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstDates = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new Common.VelretoButton();
            this.btnAdd = new Common.VelretoButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpcCloseDate = new Common.DateTimePickerCustom();
            this.btnCancel = new Common.VelretoButton();
            this.btnSave = new Common.VelretoButton();
            this.btnEdit = new Common.MenuButton();
            this.cmnuEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miHardClose = new System.Windows.Forms.ToolStripMenuItem();
            this.miGLIntegration = new System.Windows.Forms.ToolStripMenuItem();
            this.grpHardClose = new System.Windows.Forms.GroupBox();
            this.grpGL = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbIntegrationType = new Common.CustomComboBox();
            this.lblIntegrationType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFileFormat = new Common.CustomComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cmnuEdit.SuspendLayout();
            this.grpHardClose.SuspendLayout();
            this.grpGL.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstDates
            // 
            this.lstDates.FormattingEnabled = true;
            this.lstDates.Location = new System.Drawing.Point(6, 19);
            this.lstDates.Name = "lstDates";
            this.lstDates.ScrollAlwaysVisible = true;
            this.lstDates.Size = new System.Drawing.Size(156, 199);
            this.lstDates.TabIndex = 0;
            this.lstDates.SelectedIndexChanged += new System.EventHandler(this.lstDates_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.lstDates);
            this.groupBox1.Location = new System.Drawing.Point(12, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(173, 261);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Closed Periods";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(87, 224);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(6, 224);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dtpcCloseDate);
            this.groupBox2.Location = new System.Drawing.Point(12, 286);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(173, 72);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "End New Period";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 67;
            this.label1.Text = "Close as of:";
            // 
            // dtpcCloseDate
            // 
            this.dtpcCloseDate.AccessibleName = "";
            this.dtpcCloseDate.Location = new System.Drawing.Point(33, 42);
            this.dtpcCloseDate.LowCalendar = 0;
            this.dtpcCloseDate.MonthOnly = false;
            this.dtpcCloseDate.Name = "dtpcCloseDate";
            this.dtpcCloseDate.Size = new System.Drawing.Size(104, 20);
            this.dtpcCloseDate.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(410, 429);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(324, 429);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.ContextMenuStrip = this.cmnuEdit;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(13, 13);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            // 
            // cmnuEdit
            // 
            this.cmnuEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHardClose,
            this.miGLIntegration});
            this.cmnuEdit.Name = "cmnuEdit";
            this.cmnuEdit.Size = new System.Drawing.Size(150, 48);
            this.cmnuEdit.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmnuEdit_ItemClicked);
            // 
            // miHardClose
            // 
            this.miHardClose.Name = "miHardClose";
            this.miHardClose.Size = new System.Drawing.Size(149, 22);
            this.miHardClose.Text = "Hard Close";
            // 
            // miGLIntegration
            // 
            this.miGLIntegration.Name = "miGLIntegration";
            this.miGLIntegration.Size = new System.Drawing.Size(149, 22);
            this.miGLIntegration.Text = "GL Integration";
            // 
            // grpHardClose
            // 
            this.grpHardClose.Controls.Add(this.groupBox1);
            this.grpHardClose.Controls.Add(this.groupBox2);
            this.grpHardClose.Enabled = false;
            this.grpHardClose.Location = new System.Drawing.Point(13, 51);
            this.grpHardClose.Name = "grpHardClose";
            this.grpHardClose.Size = new System.Drawing.Size(198, 371);
            this.grpHardClose.TabIndex = 1;
            this.grpHardClose.TabStop = false;
            this.grpHardClose.Text = "Hard Close";
            // 
            // grpGL
            // 
            this.grpGL.Controls.Add(this.cmbFileFormat);
            this.grpGL.Controls.Add(this.label2);
            this.grpGL.Controls.Add(this.panel1);
            this.grpGL.Controls.Add(this.cmbIntegrationType);
            this.grpGL.Controls.Add(this.lblIntegrationType);
            this.grpGL.Enabled = false;
            this.grpGL.Location = new System.Drawing.Point(217, 51);
            this.grpGL.Name = "grpGL";
            this.grpGL.Size = new System.Drawing.Size(292, 199);
            this.grpGL.TabIndex = 2;
            this.grpGL.TabStop = false;
            this.grpGL.Text = "General Ledger Integration";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(6, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 100);
            this.panel1.TabIndex = 69;
            // 
            // cmbIntegrationType
            // 
            this.cmbIntegrationType.AccessibleName = "Integration Type";
            this.cmbIntegrationType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIntegrationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntegrationType.FormattingEnabled = true;
            this.cmbIntegrationType.Items.AddRange(new object[] {
            "None",
            "QuickBooks Desktop"});
            this.cmbIntegrationType.Location = new System.Drawing.Point(99, 56);
            this.cmbIntegrationType.Name = "cmbIntegrationType";
            this.cmbIntegrationType.Size = new System.Drawing.Size(177, 21);
            this.cmbIntegrationType.TabIndex = 0;
            this.cmbIntegrationType.SelectedIndexChanged += new System.EventHandler(this.cmbIntegrationType_SelectedIndexChanged);
            // 
            // lblIntegrationType
            // 
            this.lblIntegrationType.AutoSize = true;
            this.lblIntegrationType.Location = new System.Drawing.Point(6, 59);
            this.lblIntegrationType.Name = "lblIntegrationType";
            this.lblIntegrationType.Size = new System.Drawing.Size(87, 13);
            this.lblIntegrationType.TabIndex = 68;
            this.lblIntegrationType.Text = "Integration Type:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 70;
            this.label2.Text = "CSV File Format:";
            // 
            // cmbFileFormat
            // 
            this.cmbFileFormat.AccessibleName = "Integration Type";
            this.cmbFileFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileFormat.FormattingEnabled = true;
            this.cmbFileFormat.Items.AddRange(new object[] {
            "None",
            "QuickBooks Desktop"});
            this.cmbFileFormat.Location = new System.Drawing.Point(99, 26);
            this.cmbFileFormat.Name = "cmbFileFormat";
            this.cmbFileFormat.Size = new System.Drawing.Size(177, 21);
            this.cmbFileFormat.TabIndex = 71;
            // 
            // PanelHardClose
            // 
            this.AccessibleName = "Accounting Admin";
            this.Controls.Add(this.grpGL);
            this.Controls.Add(this.grpHardClose);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.Name = "PanelHardClose";
            this.Size = new System.Drawing.Size(795, 560);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.cmnuEdit.ResumeLayout(false);
            this.grpHardClose.ResumeLayout(false);
            this.grpGL.ResumeLayout(false);
            this.grpGL.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public bool Initialize()
        {
            editmode = false;
            sc = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            if (sc.CheckAccess(this.AccessibleName, "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }
            else
            {
                this.Visible = true;
            }
            RefreshData();
            DisableUI();
            
            return true;
        }

        private void RefreshData()
        {
            Velreto.Server.Maintenance srvMaint = new Velreto.Server.Maintenance();
            ds = srvMaint.GetFacilityAdmin_HardClose(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dv = new DataView(ds.Tables["HardClose"], "", "CloseDate DESC", DataViewRowState.CurrentRows);

            DataTable dt = new DataTable("dates");
            dt.Columns.Add(new DataColumn("FacilityHardCloseID", typeof(System.Int32)));
            dt.Columns.Add(new DataColumn("CloseDate", typeof(System.DateTime)));
            dt.Columns.Add(new DataColumn("Range", typeof(System.String)));

            DataView dvRange;
            for (int i = 0; i < dv.Count - 1; i++)
            {
                //this algorithm gets the current dates row and the row below it and assembles a second dataview of ranges so the user not only sees a period end date but the entire period in which he can expect to find information
                DataRow dr = dt.NewRow();

                dr["FacilityHardCloseID"] = (int)dv[i]["FacilityHardCloseID"];
                dr["CloseDate"] = DateTime.Parse(dv[i]["CloseDate"].ToString());
                dr["Range"] = DateTime.Parse(dv[i + 1]["CloseDate"].ToString()).AddDays(1).ToString("MM/dd/yyy") + " - " + DateTime.Parse(dv[i]["CloseDate"].ToString()).ToString("MM/dd/yyy");
                dt.Rows.Add(dr);
            }
            dvRange = new DataView(dt, "", "CloseDate DESC", DataViewRowState.CurrentRows);

            lstDates.DataSource = null;
            lstDates.DataSource = dvRange;
            lstDates.ValueMember = "FacilityHardCloseID";
            lstDates.DisplayMember = "Range";

            dtpcCloseDate.Enabled = false;
            if (lstDates.Items.Count <= 0)
            {
                btnDelete.Enabled = false;
                dtpcCloseDate.Text = "";
            }
            else
            {
                lstDates.SelectedIndex = 0;
            }
            //load GL info
            cmbIntegrationType.SelectedIndex = 0;
            cmbFileFormat.Items.Clear();
            cmbFileFormat.Items.Add("Standard Single Value");
            cmbFileFormat.Items.Add("Standard Dual Value");
            cmbFileFormat.Items.Add("CSV for IIF tool");

            DataRow dr2 = ds.Tables["GLExport"].Rows[0];
            string sParams = dr2["GLExportParams"].ToString();
            xdParams = new System.Xml.XmlDocument();
            xdParams.LoadXml(sParams);
            cmbFileFormat.SelectedIndex = (int)dr2["GLFileFormat"];
            cmbIntegrationType.SelectedIndex = (int)dr2["GLExportTypeID"];

            btnEdit.Enabled = true;
            cmnuEdit.Enabled = true;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            editmode = false;
            if (this.isValid())
            {
                DoSave();
            }
        }
        private bool isValid()
        {
            string strErrors = "";

            if (this.EditType == "Hard Close")
            {
                if (dtpcCloseDate.Text.Length > 0)
                {

                    if (!dtpcCloseDate.CheckValidDate())
                    {
                        strErrors = "Invalid Close Date\r\n";
                    }
                    if (strErrors.Length == 0 && editFlag == "add")
                    {
                        DateTime newDate = DateTime.Parse(dtpcCloseDate.Text);
                        if (lstDates.Items.Count > 0)
                        {
                            if (newDate <= DateTime.Parse(dv[0]["CloseDate"].ToString()))
                            {
                                strErrors = "This \"Close Date\" is before a previous periods \"Close Date\", invalid\r\n";
                            }
                        }
                        else
                        {
                            if (newDate <= DateTime.Parse(dv[0]["CloseDate"].ToString()))
                            {
                                strErrors = "This \"Close Date\" is prior to the date the facility began recording charges, invalid\r\n";
                            }
                        }
                    }
                }
                else
                {
                    strErrors = "A valid Close Date is required\r\n";
                }
            }
            else // handle validation for the GL integration type
            {
                if (cmbIntegrationType.SelectedIndex < 0)
                {
                    strErrors = " A GL Integration Type required\r\n";
                }
                else
                {
                    this.GLExportTypeID = cmbIntegrationType.SelectedIndex;
                }
                //validate the custom panels for GL Integration whichever one has been instantiated;
                switch (cmbIntegrationType.SelectedIndex)
                {
                    case 0: // not integrated
                        this.SummaryType = "";
                        this.Company = "";
                        break;
                    case 1: // QuickBooks Desktop
                        panelQuickBooksDesktop pp = (panelQuickBooksDesktop)this.panel1.Controls[0];
                        if (pp.cmbSummaryType.SelectedItem.ToString().Length == 0)
                        {
                            strErrors = strErrors + "A Summary Type is required\r\n";
                        }
                        else if (pp.cmbSummaryType.Enabled)
                        {
                            this.SummaryType = pp.cmbSummaryType.SelectedItem.ToString();
                        }
                        else
                        {
                            this.SummaryType = "---";
                        }
                        if (pp.txtCompany.Text.Length == 0)
                        {
                            strErrors = strErrors + "A Company Name is required\r\n";
                        }
                        else
                        {
                            this.Company = pp.txtCompany.Text;
                        }
                        break;
                }

                System.Xml.XmlNodeList nodeList;

                nodeList = xdParams.SelectNodes("Params/Parm[@type='" + this.GLExportTypeID + "']");
                if (nodeList.Count == 0)
                {
                    // add a new node of the correct type
                    System.Xml.XmlNode nSave = xdParams.SelectSingleNode("Params"); //this is where all params are saved.
                    System.Xml.XmlNode n = xdParams.CreateNode(System.Xml.XmlNodeType.Element, "Parm", null);
                    System.Xml.XmlAttribute a = xdParams.CreateAttribute("type");

                    //always saved
                    a.Value = this.GLExportTypeID.ToString();
                    n.Attributes.Append(a);

                    //at this stage only saved by quickbooks, this will have to have a case structure when other integrations exist
                    a = xdParams.CreateAttribute("summarytype");
                    a.Value = this.SummaryType;
                    n.Attributes.Append(a);

                    a = xdParams.CreateAttribute("company");
                    a.Value = this.Company;
                    n.Attributes.Append(a);

                    // now add this to the params node
                    nSave.AppendChild(n);
                }
                else
                {
                    //overwrite the existing node
                    foreach (System.Xml.XmlNode n in nodeList)
                    {
                        System.Xml.XmlAttributeCollection attribs = n.Attributes;
                        foreach (System.Xml.XmlAttribute a in attribs)
                        {
                            if (a.Name == "type")
                            {
                                a.Value = this.GLExportTypeID.ToString();
                                continue;
                            }
                            if (a.Name == "summarytype")
                            {
                                if (this.SummaryType != "---")
                                {
                                    a.Value = this.SummaryType;
                                }
                                continue;
                            }
                            if (a.Name == "company")
                            {
                                a.Value = this.Company;
                                continue;
                            }
                        }
                    }
                }
            }
            if (strErrors.Length > 0)
            {
                MessageBox.Show(strErrors, "Please correct the following errors:");
                return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (editmode)
            {
                if (DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                editmode = false;
                RefreshData();
            }
            else
            {
                RefreshData();
            }
            DisableUI();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            editmode = true;
            editFlag = "add";
            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            dtpcCloseDate.Text = "";
            dtpcCloseDate.Enabled = true;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            FacilityHardCloseID = 0;
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            editmode = true;
            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            dtpcCloseDate.Enabled = false;
            editFlag = "del";
            DoSave();
        }

        private void DoSave()
        {
            if (this.EditType == "Hard Close" && editFlag.Length > 0)
            {
                System.Data.DataSet dataSet = new DataSet();
                System.Data.DataTable dataTable = new DataTable("Save");
                dataTable.Columns.Add(new DataColumn("FacilityHardCloseID", typeof(System.Int32)));
                dataTable.Columns.Add(new DataColumn("CloseDate", typeof(System.DateTime)));
                dataTable.Columns.Add(new DataColumn("AddUserID", typeof(System.Int32)));
                dataTable.Columns.Add(new DataColumn("DeleteUserID", typeof(System.Int32)));
                dataTable.Columns.Add(new DataColumn("FacilityID", typeof(System.Int32)));

                dataSet.Tables.Add(dataTable);
                DataRow dr = dataTable.NewRow();
                if (editFlag == "del")
                {
                    dr["FacilityHardCloseID"] = FacilityHardCloseID;
                    dr["CloseDate"] = DateTime.SpecifyKind(DateTime.Parse(dtpcCloseDate.Text), DateTimeKind.Unspecified);
                    dr["AddUserID"] = 0;
                    dr["DeleteUserID"] = sc.UserID;
                    dr["FacilityID"] = sc.OrgUnitID;
                }
                else if (editFlag == "add")
                {
                    dr["FacilityHardCloseID"] = 0;
                    dr["CloseDate"] = DateTime.SpecifyKind(DateTime.Parse(dtpcCloseDate.Text), DateTimeKind.Unspecified);
                    dr["AddUserID"] = sc.UserID;
                    dr["DeleteUserID"] = 0;
                    dr["FacilityID"] = sc.OrgUnitID;
                }
                dataTable.Rows.Add(dr);
                dataSet.AcceptChanges();

                Velreto.Server.Maintenance srvMaint = new Velreto.Server.Maintenance();
                System.Data.DataSet dsError = new DataSet();
                dsError = srvMaint.SetFacilityAdmin_HardClose(dataSet, sc.GenerateKey());

                if (dsError.Tables["Error"].Rows.Count == 0)
                {
                    editmode = false;
                    btnAdd.Enabled = true;
                    btnDelete.Enabled = true;
                    RefreshData();
                    DisableUI();
                    editFlag = "";
                }
                else
                {
                    string strError = "The Close Date you are attempting to Save is invalid\r\n\r\n";
                    foreach (System.Data.DataRow r in dsError.Tables["Error"].Rows)
                    {
                        strError += r["Area"].ToString() + ": " + r["ID"].ToString() + "\r\n";
                    }
                    strError += "\r\n has a transaction date that exceeds the \"Close Date\" you are attempting to set";
                    frmHardCloseError f = new frmHardCloseError();
                    f.Initialize(strError);
                    f.Visible = false;
                    f.ShowDialog(this);

                    btnAdd.Enabled = true;
                    if (lstDates.Items.Count > 0)
                    {
                        btnDelete.Enabled = true;
                    }
                    else
                    {
                        btnDelete.Enabled = false;
                    }
                }
            } else //save the GL Integration information
            {
                System.Data.DataSet dataSet = new DataSet();
                System.Data.DataTable dataTable = new DataTable("Save");
                dataTable.Columns.Add(new DataColumn("FacilityID", typeof(System.Int32)));
                dataTable.Columns.Add(new DataColumn("GLExportTypeID", typeof(System.Int32)));
                dataTable.Columns.Add(new DataColumn("GLExportParams", typeof(System.String)));
                dataTable.Columns.Add(new DataColumn("GLFileFormat", typeof(System.Int32)));

                dataSet.Tables.Add(dataTable);
                DataRow dr = dataTable.NewRow();

                dr["FacilityID"] = sc.OrgUnitID;
                dr["GLExportTypeID"] = this.cmbIntegrationType.SelectedIndex;
                dr["GLExportParams"] = this.xdParams.InnerXml;
                dr["GLFileFormat"] = this.cmbFileFormat.SelectedIndex;

                dataTable.Rows.Add(dr);

                Velreto.Server.Maintenance srvMaint = new Velreto.Server.Maintenance();
                srvMaint.SetFacilityAdmin_GLExport(dataSet, sc.GenerateKey());
                RefreshData();
                DisableUI();
            }


        }

        private void lstDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDates.SelectedIndex > -1)
            {
                DataRowView dv = (System.Data.DataRowView)lstDates.SelectedItem;

                dtpcCloseDate.Text = DateTime.Parse(dv["CloseDate"].ToString()).ToString("MM/dd/yyyy");

                if (lstDates.SelectedIndex > 0)
                {
                    btnDelete.Enabled = false;
                    FacilityHardCloseID = 0;
                }
                else
                {
                    btnDelete.Enabled = true;
                    FacilityHardCloseID = (int)dv["FacilityHardCloseID"];
                    this.SetPanelSecurity();
                }
            }
        }

        private void cmnuEdit_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            EditType = e.ClickedItem.Text;
            EnableUI(EditType);
        }

        private void EnableUI(string EditType)
        {
            if (EditType == "Hard Close")
            {
                grpHardClose.Enabled = true;
                btnAdd.Enabled = true;
                grpGL.Enabled = false;
            }
            else
            {
                grpHardClose.Enabled = false;
                grpGL.Enabled = true;
            }
            btnAdd.Enabled = true;
            this.SetPanelSecurity();
            if (lstDates.Items.Count > 0 && btnDelete.Enabled)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }

            btnEdit.Enabled = false;
            btnSave.Enabled = btnCancel.Enabled = true;
            editmode = true;
        }

        private void DisableUI()
        {
            btnSave.Enabled = btnCancel.Enabled = false;
            grpHardClose.Enabled = grpGL.Enabled = false;
            btnEdit.Enabled = true;
            this.EditType = string.Empty;
            editmode = false;
        }

        private void SetPanelSecurity()
        {
            sc.SetPanelSecurity(this.Controls, this.AccessibleName);
        }

        private void cmbIntegrationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //determine which panel within grpGL to display
            if (cmbIntegrationType.SelectedIndex == 0) //None Selected
            {
                grpGL.Size = new Size(292, 86);
                panel1.Visible = false;
            }
            else if (cmbIntegrationType.SelectedIndex == 1) //QuickBooks Desktop Selected
            {
                panel1.Visible = true;
                grpGL.Size = new Size(292, 199);
                for (int i = panel1.Controls.Count - 1; i >= 0; i--)
                {
                    panel1.Controls[i].Dispose();
                }
                panelQuickBooksDesktop pPanel = new panelQuickBooksDesktop();
                pPanel.Initialize(1, this.xdParams);
                panel1.Controls.Add(pPanel);
            }
            this.SetPanelSecurity();
        }
    }
}
