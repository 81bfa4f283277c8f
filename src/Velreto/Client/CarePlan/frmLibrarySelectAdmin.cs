/*
 * A modal dialog that lists one kind of care plan library item, fetched from the server for the
 * user's org unit, and hands the chosen row back through read-only properties. Intialize must run
 * before the form is shown, because it loads ds, sets the title and binds the grid that every
 * button handler reads. Add and Edit open frmAddEditLibrary, then call Intialize again to reload
 * and SelectLibraryItem to put the cursor back on the affected row. Delete asks the server to
 * inactivate the row and reloads on success. Select fills the result fields and Cancel sets them
 * to a -999 ID and empty strings.
 */
#region USING DIRECTIVES

using Velreto.Client.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.WinControls;
using Telerik.WinControls.UI;

#endregion USING DIRECTIVES

namespace Velreto.Client.CarePlan
{
    public class frmLibrarySelectAdmin : Form
    {
        #region COMPONENTS

        /// <summary>
        /// Stays null here, so Dispose skips it unless something assigns a container.
        /// </summary>
        private Container components = null;

        #endregion COMPONENTS

        #region WINDOWFORM CODE

        public frmLibrarySelectAdmin()
        {
            //
            // Required by the Windows Form Designer
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion WINDOWFORM CODE

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Holds the chosen row's ID after Select, -999 after Cancel, and 0 if the form closes any
        /// other way.
        /// </summary>
        public int LibraryID => CPLibraryID;

        public string Title => CPTitle;

        public string Description => CPDescription;

        public string DescriptionRTF => CPDescriptionRTF;

        /// <summary>
        /// A new table with only the discipline rows of the chosen item, sorted by Description. It
        /// is built only by Select.
        /// </summary>
        public DataTable Disciplines => dtCPDisciplines;

        public DataTable Documents => dtCPDocuments;

        #endregion PUBLIC PROPERTIES

        #region VELRETO DESIGNER COMPONENTS

        private Velreto.Client.Common.DataGridCustom dgLibrary;
        private Velreto.Client.Common.VelretoButton btnSelect;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private DataSet ds;
        /// <summary>
        /// Chooses the library shown: 1 gives the Problem, 2 the Goal and 3 the Approach title and
        /// columns.
        /// </summary>
        private int TypeID;
        private DataSet dsLookup;
        /// <summary>
        /// A value of 1 disables Select, so the form can then only be used to maintain the library.
        /// </summary>
        private int NoSelect;
        private int CPLibraryID;
        private string CPTitle;
        private string CPDescription;
        private string CPDescriptionRTF;
        private DataTable dtCPDisciplines;
        private DataTable dtCPDocuments;

        #endregion VELRETO DESIGNER COMPONENTS

        #region VELRETO DESIGNER CODE

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLibrarySelectAdmin));
            dgLibrary = new Velreto.Client.Common.DataGridCustom();
            btnSelect = new Velreto.Client.Common.VelretoButton();
            btnCancel = new Velreto.Client.Common.VelretoButton();
            btnAdd = new Velreto.Client.Common.VelretoButton();
            btnEdit = new Velreto.Client.Common.VelretoButton();
            btnDelete = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)dgLibrary).BeginInit();
            SuspendLayout();
            //
            // dgLibrary
            //
            dgLibrary.AllowSorting = false;
            dgLibrary.BackColor = System.Drawing.Color.White;
            dgLibrary.BackgroundColor = System.Drawing.Color.White;
            dgLibrary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgLibrary.CaptionVisible = false;
            dgLibrary.DataMember = "";
            dgLibrary.EpisodeNumber = "";
            dgLibrary.FlatMode = true;
            dgLibrary.ForeColor = System.Drawing.Color.Black;
            dgLibrary.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            dgLibrary.Location = new System.Drawing.Point(8, 8);
            dgLibrary.MultipleEpisodes = false;
            dgLibrary.MultiSelect = false;
            dgLibrary.Name = "dgLibrary";
            dgLibrary.PanelName = "";
            dgLibrary.ParentRowsVisible = false;
            dgLibrary.ReadOnly = true;
            dgLibrary.RowHeadersVisible = false;
            dgLibrary.SelectionBackColor = System.Drawing.Color.White;
            dgLibrary.SelectionForeColor = System.Drawing.Color.Black;
            dgLibrary.Size = new System.Drawing.Size(488, 452);
            dgLibrary.TabIndex = 0;
            dgLibrary.TabStop = false;
            //
            // btnSelect
            //
            btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSelect.Icon = "go_24";
            btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSelect.Location = new System.Drawing.Point(330, 466);
            btnSelect.Name = "btnSelect";
            btnSelect.Padding = new Padding(0, 0, 4, 0);
            btnSelect.ReadOnlyDisabled = false;
            btnSelect.Size = new System.Drawing.Size(80, 32);
            btnSelect.TabIndex = 1;
            btnSelect.Text = "Select";
            btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSelect.UseVisualStyleBackColor = false;
            btnSelect.Click += new System.EventHandler(btnSelect_Click);
            //
            // btnCancel
            //
            btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Icon = "cancel_24";
            btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.Location = new System.Drawing.Point(416, 466);
            btnCancel.Name = "btnCancel";
            btnCancel.Padding = new Padding(0, 0, 1, 0);
            btnCancel.ReadOnlyDisabled = false;
            btnCancel.Size = new System.Drawing.Size(80, 32);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            //
            // btnAdd
            //
            btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnAdd.Icon = "add_16";
            btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAdd.Location = new System.Drawing.Point(8, 466);
            btnAdd.Name = "btnAdd";
            btnAdd.Padding = new Padding(0, 0, 20, 0);
            btnAdd.ReadOnlyDisabled = true;
            btnAdd.Size = new System.Drawing.Size(75, 26);
            btnAdd.TabIndex = 3;
            btnAdd.Text = "Add";
            btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += new System.EventHandler(button1_Click);
            //
            // btnEdit
            //
            btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnEdit.Icon = "edit_16";
            btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEdit.Location = new System.Drawing.Point(89, 466);
            btnEdit.Name = "btnEdit";
            btnEdit.Padding = new Padding(0, 0, 20, 0);
            btnEdit.ReadOnlyDisabled = true;
            btnEdit.Size = new System.Drawing.Size(75, 26);
            btnEdit.TabIndex = 4;
            btnEdit.Text = "Edit";
            btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnEdit.UseVisualStyleBackColor = false;
            btnEdit.Click += new System.EventHandler(btnEdit_Click);
            //
            // btnDelete
            //
            btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnDelete.Icon = "del_16";
            btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnDelete.Location = new System.Drawing.Point(170, 466);
            btnDelete.Name = "btnDelete";
            btnDelete.Padding = new Padding(0, 0, 5, 0);
            btnDelete.ReadOnlyDisabled = true;
            btnDelete.Size = new System.Drawing.Size(75, 26);
            btnDelete.TabIndex = 5;
            btnDelete.Text = "Delete";
            btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            //
            // frmLibrarySelect
            //
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(504, 510);
            ControlBox = false;
            Controls.Add(btnDelete);
            Controls.Add(btnEdit);
            Controls.Add(btnAdd);
            Controls.Add(btnCancel);
            Controls.Add(btnSelect);
            Controls.Add(dgLibrary);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLibrarySelectAdmin";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmLibrarySelect";
            ((System.ComponentModel.ISupportInitialize)dgLibrary).EndInit();
            ResumeLayout(false);
        }

        #endregion VELRETO DESIGNERS CODE

        #region INITIALIZE WINDOW FORM

        /// <summary>
        /// Can run many times on one instance, because Add, Edit and Delete call it to reload. Each
        /// run refetches ds and rebinds the grid. The column layout, however, is built only on the
        /// first run.
        /// </summary>
        public void Intialize(int TypeID, DataSet dsLookup, int NoSelect)
        {
            this.TypeID = TypeID;
            this.dsLookup = dsLookup;
            this.NoSelect = NoSelect;

            if (NoSelect == 1)
            {
                this.btnSelect.Enabled = false;
            }
            else
            {
                this.btnSelect.Enabled = true;
            }

            //Get Library Data
            Velreto.Server.Careplan careplanServer = new Velreto.Server.Careplan();
            this.ds = new DataSet();
            // Replaces the whole DataSet, so any grid position or row reference from before this
            // call becomes stale.
            this.ds = careplanServer.LibraryPopupSelect(TypeID, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

            //Create New Calculated Columns
            if (TypeID == 3)
            {
                this.Text = "Approach Library";
                // Approach rows get a computed column listing their disciplines, since the grid
                // can show only one table.
                this.ds.Tables["Library"].Columns.Add("Disciplines", typeof(string));

                foreach (DataRow row in this.ds.Tables["Library"].Rows)
                {
                    // Takes this item's discipline rows, matched on CPApproachLibraryID, in
                    // Description order. For example, "Physio" and "Nursing" come out as "Nursing,
                    // " then "Physio, ".
                    DataView dvDisciplines = new DataView(this.ds.Tables["Disciplines"].Copy(), "CPApproachLibraryID=" + row["LibraryID"].ToString(), "Description", DataViewRowState.CurrentRows);
                    StringBuilder tmpDisciplines = new StringBuilder();
                    foreach (DataRowView rowDisciplines in dvDisciplines)
                    {
                        tmpDisciplines.Append(rowDisciplines["Description"].ToString() + ", ");
                    }
                    // Strips the trailing separator, so the example gives "Nursing, Physio". An
                    // item with no disciplines gets an empty string.
                    row["Disciplines"] = tmpDisciplines.ToString().TrimEnd(',', ' ');
                }
            }
            else if (TypeID == 1)
            {
                this.Text = "Problem Library";
            }
            else if (TypeID == 2)
            {
                this.Text = "Goal Library";
            }

            //Create Grid View Columns
            this.dgLibrary.DataSource = null;

            // The style is created once per form. Later reloads reuse it, so TypeID must stay the
            // same between calls.
            if (this.dgLibrary.TableStyles.Count == 0)
            {
                DataGridTableStyle Library = new DataGridTableStyle();
                Library.MappingName = "Library";
                Library.RowHeadersVisible = false;

                // Problems and goals show only Title, which spans the grid minus the scroll bar.
                // With a 488 px grid and a 17 px bar, that is 471 px.
                if (TypeID < 3)
                {
                    //Define Title Column
                    DataGridColumnStyle Title = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    Title.MappingName = "Title";
                    Title.HeaderText = "Title";
                    Title.Width = dgLibrary.Width - SystemInformation.VerticalScrollBarWidth;
                    Title.NullText = "";
                    AddGridColumn(Title, Library);
                }
                else
                {
                    //Define Title Column
                    DataGridColumnStyle Title = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    Title.MappingName = "Title";
                    Title.HeaderText = "Title";
                    Title.Width = 250;
                    Title.NullText = "";
                    AddGridColumn(Title, Library);

                    //Define Discipline Column
                    DataGridColumnStyle Disciplines = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    Disciplines.MappingName = "Disciplines";
                    Disciplines.HeaderText = "Discipline";
                    // Takes the width left after the fixed 250 px Title column. With a 17 px bar:
                    // 488 − 250 − 17 = 221 px.
                    Disciplines.Width = dgLibrary.Width - 250 - SystemInformation.VerticalScrollBarWidth;
                    Disciplines.NullText = "";
                    AddGridColumn(Disciplines, Library);
                }

                //Add Table Style
                dgLibrary.TableStyles.Add(Library);
            }

            //Bind Grid
            dgLibrary.DataSource = ds.Tables["Library"];

            // Read-only users cannot maintain the library. Otherwise the buttons keep whatever
            // enabled state they already have.
            if (((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).CheckAccess("Careplan Administration", "", 0, true) == (int)AccessLevel.READ_ONLY)
            {
                this.btnAdd.Enabled = false;
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        #endregion INITIALIZE WINDOW FORM

        #region GRID FUNCTIONS

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        #endregion GRID FUNCTIONS

        #region WINDOW FUNCTIONS

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The binding position is -1 when the table has no rows. Because the grid has sorting
            // turned off, the position equals the index in Rows.
            int selectedRow = this.BindingContext[ds.Tables["Library"]].Position;

            if (selectedRow >= 0)
            {
                DataRow selectRow = ds.Tables["Library"].Rows[selectedRow];
                // The cast requires LibraryID to be a non-null int column, or it throws.
                CPLibraryID = (int)selectRow["LibraryID"];
                CPTitle = selectRow["Title"].ToString();
                CPDescription = selectRow["Description"].ToString();
                CPDescriptionRTF = selectRow["DescriptionRTF"].ToString();
                // ToTable copies the filtered rows into standalone tables, so the caller keeps
                // them even after ds is replaced.
                dtCPDisciplines = new DataView(ds.Tables["Disciplines"], "CPApproachLibraryID=" + CPLibraryID.ToString(), "Description", DataViewRowState.CurrentRows).ToTable();
                dtCPDocuments = new DataView(ds.Tables["XREFCPApproachLibraryxEMRDocumentType"], "CPApproachLibraryID=" + CPLibraryID.ToString(), string.Empty, DataViewRowState.CurrentRows).ToTable();
                // The form closes without setting DialogResult. A caller tells the outcome apart
                // by LibraryID, not by the dialog result.
                this.Close();
            }
            else
            {
                MessageBox.Show("Please select a Library Item.");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.CPLibraryID = -999;
            this.CPTitle = "";
            this.CPDescription = "";
            this.CPDescriptionRTF = "";
            this.Close();
        }

        /// <summary>
        /// Searches linearly for the first row with this ID. If no row matches, or the table is
        /// empty, the current row stays where it is.
        /// </summary>
        public void SelectLibraryItem(int ID)
        {
            if (ds.Tables["Library"].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables["Library"].Rows.Count; i++)
                {
                    if (ID == (int)ds.Tables["Library"].Rows[i]["LibraryID"])
                    {
                        this.dgLibrary.CurrentRowIndex = i;
                        return;
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmAddEditLibrary f = new frmAddEditLibrary();
            // ID 0, empty text and a null dataset open the editor for a new item.
            f.Initialize(0, "", this.TypeID, "", false, this.dsLookup, null, 0);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this);
            // The reload runs however the editor closed, so the grid always reflects the server's
            // current state.
            this.Intialize(this.TypeID, this.dsLookup, this.NoSelect);
            // Moves the cursor to the item the editor reports, so after an add the new row is
            // highlighted when it is found.
            this.SelectLibraryItem(f.LibraryID);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[ds.Tables["Library"]];
            if (cm.Position >= 0)
            {
                DataSet dsTmp = new DataSet("ApproachDS");
                DataRow selectRow = ds.Tables["Library"].Rows[cm.Position];

                // For approaches, the editor receives copies of the discipline and document
                // cross-reference tables, so its changes do not touch ds. The discipline table is
                // renamed to CPApproachDiscipline.
                if (this.TypeID == 3)
                {
                    dsTmp.Tables.Add(ds.Tables["Disciplines"].Copy());
                    dsTmp.Tables["Disciplines"].TableName = "CPApproachDiscipline";
                    dsTmp.Tables.Add(ds.Tables["XREFCPApproachLibraryxEMRDocumentType"].Copy());
                }

                frmAddEditLibrary f = new frmAddEditLibrary();
                // StrengthFlag is read only for problems, so the other library tables need not
                // have that column. All other types pass 0.
                f.Initialize((int)selectRow["LibraryID"], selectRow["Title"].ToString(), this.TypeID, selectRow["DescriptionRTF"].ToString(), false, this.dsLookup, dsTmp, (TypeID == 1 ? (int)selectRow["StrengthFlag"] : 0));
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
                this.Intialize(this.TypeID, this.dsLookup, NoSelect);
                this.SelectLibraryItem(f.LibraryID);
            }
            else
            {
                MessageBox.Show("Please select a Library Item.");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[ds.Tables["Library"]];
            if (cm.Position >= 0)
            {
                string tmpTitle = "";
                // Builds the noun for the prompt. Any TypeID other than 1 or 2 is called Approach.
                if (this.TypeID == 1)
                {
                    tmpTitle = "Problem";
                }
                else if (this.TypeID == 2)
                {
                    tmpTitle = "Goal";
                }
                else
                {
                    tmpTitle = "Approach";
                }

                if (MessageBox.Show("Are you sure you want to delete the selected " + tmpTitle + "?", "Delete " + tmpTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Velreto.Server.Careplan carePlanServer = new Velreto.Server.Careplan();
                    DataRow selectRow = ds.Tables["Library"].Rows[cm.Position];
                    // The server returns a status code instead of throwing. A positive value means
                    // inactivated, -999 means the item is used in the library tree, and anything
                    // else is a general failure.
                    int Success = carePlanServer.LibraryInactivate(this.TypeID, (int)selectRow["LibraryID"], ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

                    // Only a success reloads the grid. On a failure the list is left as it was.
                    if (Success > 0)
                    {
                        this.Intialize(this.TypeID, this.dsLookup, this.NoSelect);
                    }
                    else if (Success == -999)
                    {
                        MessageBox.Show("You can not delete a " + tmpTitle + " that is included in the library tree.");
                    }
                    else
                    {
                        MessageBox.Show("An Error occured which trying to process your request.");
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select a Library Item.");
            }
        }

        #endregion WINDOW FUNCTIONS
    }
}
