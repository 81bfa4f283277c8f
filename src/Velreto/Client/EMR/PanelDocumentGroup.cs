/*
 * Loads the EMR document group types from the server into a read-only grid and lets an admin add,
 * edit, generate or preview a template for the selected type. fillReportInfo replaces dsData and
 * dvGridData on every load, and every handler reads the grid's selection through the
 * CurrencyManager bound to dvGridData. The Add and Edit handlers pass dsData to
 * frmEditDocumentGroup, then reload and reselect the saved row. The Print Template button opens a
 * two-item menu: Generate asks the server to build the template, and Preview checks that the
 * server-side PDF exists before downloading it on a worker thread. dvGridData is set only by
 * fillReportInfo, so Initialize must have granted access and loaded data before any handler runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using Velreto.Server;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Admin panel listing EMR document group types. It opens the edit dialog and generates or
    /// previews each type's template.
    /// </summary>
    public class PanelDocumentGroup : CustomUserControl, iGlobalSetup
    {
        /// <summary>
        /// DataSet from the latest server load; the whole set is handed to the edit dialog and
        /// replaced on each refresh.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// View over the xEMRDocumentGroupType table, sorted by type ID; it is the grid's data
        /// source and the key used for every BindingContext lookup.
        /// </summary>
        private DataView dvGridData;

        private System.ComponentModel.IContainer components;
        private Velreto.Client.Common.DataGridCustom dgdDocs;
        private Velreto.Client.Common.VelretoButton btnPrintTemplate;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private System.Windows.Forms.ContextMenuStrip cmnuAction;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private Velreto.Client.Common.VelretoButton btnDelete;

        public  PanelDocumentGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always false, so this panel never reports unsaved edits.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return false;
            }
        }

        public void Initialize()
        {
            // Each server call in this class builds its key from this same cached SecurityContext,
            // so the cache must hold one under this name.
            SecurityContext iSecurityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // A level above 2 hides the panel without loading any data. Otherwise the grid is
            // filled before the panel is shown.
            if (iSecurityContext.CheckAccess("EMR Document Groups", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
            }
            else
            {
                fillReportInfo();
                Visible = true;
            }
        }
        /// <summary>
        /// Fetches every document group type with a key from the cached security context, wraps the
        /// type table in a sorted view, styles the grid on first use and binds it.
        /// </summary>
        private void fillReportInfo()
        {
            Velreto.Server.EMR xEmr = new Velreto.Server.EMR();
            dsData = xEmr.DocumentGroupAdminSelect(
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // An empty filter keeps all rows, and CurrentRows leaves out rows marked deleted.
            dvGridData = new DataView(dsData.Tables["xEMRDocumentGroupType"], "", "xEMRDocumentGroupTypeID", DataViewRowState.CurrentRows);

            // The table style is built only on the first load. Later refreshes reuse it, and its
            // MappingName must equal the DataTable name, or the grid falls back to default
            // columns.
            if (dgdDocs.TableStyles.Count == 0)
            {
                //define grid Columns
                DataGridTableStyle newGridStyle = new DataGridTableStyle();
                
                newGridStyle.RowHeadersVisible = false;
                newGridStyle.MappingName = "xEMRDocumentGroupType";

                DataGridColumnStyle gcsTeam = new DataGridTextBoxColumnCustom();
                gcsTeam.MappingName = "xEMRDocumentGroupTypeID";
                gcsTeam.HeaderText = "Type ID";
                gcsTeam.Width = 60;
                AddGridColumn(gcsTeam, newGridStyle);

                DataGridColumnStyle gcsDescription = new DataGridTextBoxColumnCustom();
                gcsDescription.MappingName = "Description";
                gcsDescription.HeaderText = "Description";
                // Together with the 60-pixel ID column this fills 417 of the grid's 585 pixels.
                gcsDescription.Width = 357;
                AddGridColumn(gcsDescription, newGridStyle);

                dgdDocs.TableStyles.Add(newGridStyle);
            }

            // Clearing DataSource first makes the grid rebind to the new view, even though a view
            // on a fresh DataSet replaces the old one each time.
            dgdDocs.DataSource = null;
            dgdDocs.DataSource = dvGridData;
        }

         /// <summary>
         /// Columns appear in the order they are added, so the ID column comes before Description.
         /// </summary>
         void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }
        /// <summary>
        /// Returns false like EditMode, so callers never see pending edits here.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// The view is sorted by xEMRDocumentGroupTypeID, so the row's index in the view is the
        /// binding position. If the ID is not found, the current position is left unchanged.
        /// </summary>
        private void PositionGrid(int MoveID)
        {
            // This is the same view object the grid is bound to, so setting Position here moves
            // the grid's selected row.
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            int pos = 0;

            bool pass = false;
            // With view IDs 2, 5 and 9 and MoveID 9, pos is incremented twice and Position becomes
            // 2. With MoveID 4 the loop ends with pass still false.
            foreach (var item in dvGridData)
            {
                // The unboxing cast requires the ID column to hold int values.
                if ((int)((DataRowView)item)["xEMRDocumentGroupTypeID"] == MoveID)
                {
                    pass = true;
                    break;
                }
                else
                {
                    pos++;
                }
            }
            if (pass)
            {
                cm.Position = pos;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

            // A new dialog is created for each click and receives the panel's current DataSet.
            frmEditDocumentGroup xEditDocumentGroupTypeForm = new frmEditDocumentGroup();
            // Add passes 0 where Edit passes the selected type ID.
            xEditDocumentGroupTypeForm.Initialize(dsData, 0);
            xEditDocumentGroupTypeForm.StartPosition = FormStartPosition.CenterParent;
            if (xEditDocumentGroupTypeForm.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog reports the ID of the saved row so the refreshed grid can select it
                // again.
                int xEMRDocumentGroupTypeID = xEditDocumentGroupTypeForm.xEMRDocumentGroupTypeID;

                // The refresh must come before PositionGrid, because PositionGrid binds to the new
                // dvGridData that fillReportInfo creates.
                fillReportInfo();
                PositionGrid(xEMRDocumentGroupTypeID);
            }
           

        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
           
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            // Position is -1 when the view has no rows, so nothing is opened.
            if (cm.Position >= 0)
            {
                // The position indexes the sorted view, so it selects the same row the grid
                // highlights.
                int CurrentID = (int)dvGridData[cm.Position]["xEMRDocumentGroupTypeID"];

                frmEditDocumentGroup xEditDocumentGroupTypeForm = new frmEditDocumentGroup();
                xEditDocumentGroupTypeForm.Initialize(dsData, CurrentID);
                xEditDocumentGroupTypeForm.StartPosition = FormStartPosition.CenterParent;

                if (xEditDocumentGroupTypeForm.ShowDialog(this) == DialogResult.OK)
                {
                    int xEMRDocumentGroupTypeID = xEditDocumentGroupTypeForm.xEMRDocumentGroupTypeID;
                    fillReportInfo();
                    PositionGrid(xEMRDocumentGroupTypeID);
                }
            }

        }


        private void btnPrintTemplate_Click(object sender, EventArgs e)
        {
            // Opens the Generate/Preview menu at the button's top-left corner.
            cmnuAction.Show(btnPrintTemplate,new System.Drawing.Point(0,0));
        }




        private void generateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected, because Position is then below zero.
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            if (cm.Position >= 0)
            {
                int CurrentID = (int)dvGridData[cm.Position]["xEMRDocumentGroupTypeID"];

                Velreto.Server.EMR Emr = new Velreto.Server.EMR();
                try
                {
                    // Sends the selected type ID and the constant 1 to the server; the message
                    // below is shown only if this call returns without throwing.
                    Emr.GenerateTemplate(CurrentID, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // For the description Consent, the message shows the word in double quotes on
                    // its own line between the two fixed phrases.
                    MessageBox.Show("The Template for Document Group: " + Convert.ToString("\n\"" + dvGridData[cm.Position]["Description"]) + "\"\nhas been generated on the Server");
                }
                catch (Exception ex)
                {
                    // The message shows the exception's stack trace rather than its Message text.
                    MessageBox.Show("Error: Template was not Generated" + "\n" + ex.StackTrace.ToString());

                }
            }

        }
      
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Passed is set only after the existence check succeeds. With no selection FilePath
            // stays empty and no download starts.
            bool Passed = false;

            string FilePath = "";
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            if (cm.Position >= 0)
            {
                int CurrentID = (int)dvGridData[cm.Position]["xEMRDocumentGroupTypeID"];
                // For type ID 7 the server path is "EMRTemplate\G7.pdf".
                FilePath = "EMRTemplate\\G" + CurrentID.ToString() + ".pdf";

                Velreto.Server.FileDownload FS = new Velreto.Server.FileDownload();
                try
                {
                    long TCount = 0;
                    // Only used to test whether the generated PDF exists on the server. Any
                    // exception is taken to mean it has not been generated yet.
                    FS.FilePartCount(-1, FilePath, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey(), ref TCount);
                    Passed = true;
                }
                catch
                {
                    MessageBox.Show("You must \"Generate\" this document before you can preview it");
                }
            }

            if (Passed)
            {
               
          // FormFileDownload takes an array of paths, so the single template path is wrapped in
          // one.
          string[] FilePaths = new string[1];
          FilePaths[0] = FilePath;

                FormFileDownload xDialog = new FormFileDownload(FilePaths, true);
                xDialog.EMR = true;
                // The download runs on its own thread while the modal dialog shows progress. After
                // the dialog closes, Abort stops the thread if it is still running.
                System.Threading.Thread thdFileDownload = new System.Threading.Thread(new System.Threading.ThreadStart(xDialog.DownloadFile));
                thdFileDownload.Start();

                xDialog.ShowDialog(this);
                thdFileDownload.Abort();
            }
          
        }

        /// <summary>
        /// Subscribed to CurrentCellChanged in InitializeComponent, but it does nothing, so a
        /// change of selection has no side effect.
        /// </summary>
        private void dgdDocs_CurrentCellChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// components owns the context menu, which was created with that container, so disposing it
        /// also disposes cmnuAction.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, buttons and context menu. The grid has sorting turned off, so the rows
        /// stay in ID order and PositionGrid's index matches the binding position. The context menu
        /// is not added to Controls; it is shown only from btnPrintTemplate_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgdDocs = new Velreto.Client.Common.DataGridCustom();
            this.btnPrintTemplate = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.cmnuAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgdDocs)).BeginInit();
            this.cmnuAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgdDocs
            // 
            this.dgdDocs.AllowSorting = false;
            this.dgdDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgdDocs.BackColor = System.Drawing.Color.White;
            this.dgdDocs.BackgroundColor = System.Drawing.Color.White;
            this.dgdDocs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgdDocs.CaptionVisible = false;
            this.dgdDocs.DataMember = "";
            this.dgdDocs.EpisodeNumber = "";
            this.dgdDocs.FlatMode = true;
            this.dgdDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdDocs.ForeColor = System.Drawing.Color.Black;
            this.dgdDocs.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdDocs.Location = new System.Drawing.Point(104, 34);
            this.dgdDocs.MultipleEpisodes = false;
            this.dgdDocs.MultiSelect = false;
            this.dgdDocs.Name = "dgdDocs";
            this.dgdDocs.PanelName = "";
            this.dgdDocs.ParentRowsVisible = false;
            this.dgdDocs.ReadOnly = true;
            this.dgdDocs.RowHeadersVisible = false;
            this.dgdDocs.SelectionBackColor = System.Drawing.Color.White;
            this.dgdDocs.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdDocs.Size = new System.Drawing.Size(585, 469);
            this.dgdDocs.TabIndex = 24;
            this.dgdDocs.CurrentCellChanged += new System.EventHandler(this.dgdDocs_CurrentCellChanged);
            // 
            // btnPrintTemplate
            // 
            this.btnPrintTemplate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrintTemplate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrintTemplate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintTemplate.Icon = "print_16";
            this.btnPrintTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintTemplate.Location = new System.Drawing.Point(561, 509);
            this.btnPrintTemplate.Name = "btnPrintTemplate";
            this.btnPrintTemplate.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnPrintTemplate.Size = new System.Drawing.Size(128, 26);
            this.btnPrintTemplate.TabIndex = 27;
            this.btnPrintTemplate.Text = "Print Template";
            this.btnPrintTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintTemplate.UseVisualStyleBackColor = false;
            this.btnPrintTemplate.Click += new System.EventHandler(this.btnPrintTemplate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(104, 509);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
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
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(185, 509);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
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
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(266, 509);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 30;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            // 
            // PanelDocumentGroup
            // 
            this.AccessibleName = "Chart Category Assignment";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgdDocs);
            this.Controls.Add(this.btnPrintTemplate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Name = "PanelDocumentGroup";
            this.Size = new System.Drawing.Size(792, 560);
            ((System.ComponentModel.ISupportInitialize)(this.dgdDocs)).EndInit();
            this.cmnuAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }
      
    }
}
