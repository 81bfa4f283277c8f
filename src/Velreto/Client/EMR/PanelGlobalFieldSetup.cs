/*
 * A Windows Forms panel for maintaining global lookup lists. The left list picks a category, and
 * the right list shows that category's rows from a DataSet loaded in Initialize. The text boxes
 * with Add, Edit, Save and Cancel edit one row, and Up and Down reorder rows of the first
 * category. The handlers share the last accepted selection (iFieldIndex, iChoiceIndex), the row
 * being edited (iChoiceID), the edit flag and two guard flags that stop re-entrant selection
 * events. Save and reorder call the server and then run Initialize again, which reloads every
 * table and reselects the saved or moved row by its ID.
 */
namespace Velreto.Client.EMR
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Velreto.Server;
    using Velreto.Client;
    using Velreto.Client.Common;
    using Velreto.ServerProxy;

    public class PanelGlobalFieldSetup : CustomUserControl, iGlobalSetup
    {
        #region Control Declarations
        /// <summary>
        /// True while the text boxes are editable; set only by SetReadOnly and read by the
        /// selection handlers to decide whether to ask before discarding.
        /// </summary>
        private bool editmode;
        /// <summary>
        /// ID of the row being edited or last selected; 0 marks a new row for IsValid and the
        /// server update, and Initialize uses it to reselect a row after reloading.
        /// </summary>
        private int iChoiceID = -1;
        /// <summary>
        /// Holds every category table, looked up by table name when a category is chosen.
        /// </summary>
        private DataSet dsGlobalFields;
        /// <summary>
        /// Set while the selection handlers put back the previous selection, so the events raised
        /// by that put-back return at once.
        /// </summary>
        private bool bBack;
        /// <summary>
        /// Index of the last accepted row in lstChoices; a handler runs only when the current index
        /// differs from it, or from iFieldIndex, or while initializing.
        /// </summary>
        private int iChoiceIndex;
        private int iFieldIndex;
        /// <summary>
        /// Label of the last category shown; it is passed to the server on save and lets Initialize
        /// return to the same category.
        /// </summary>
        private string FieldItem = "";
        /// <summary>
        /// Forces the selection handlers past their change check, and stops
        /// lstChoices_SelectedIndexChanged from recording the selection while a list is being
        /// rebound or restored.
        /// </summary>
        private bool mblnIsInitializing;
        /// <summary>
        /// Set by any text change and cleared by SetReadOnly; btnCancel asks for confirmation only
        /// when it is set.
        /// </summary>
        private bool mblnHasFormDataChanged;
        private IContainer components;
        private ListBox lstField;
        private ListBox lstChoices;
        private VelretoButton btnAdd;
        private VelretoButton btnEdit;
        private GroupBox groupBox1;
        private TextBox tbxDescription;
        private Label label1;
        private VelretoButton btnCancel;
        private VelretoButton btnSave;
        private TextBox tbxShortDesc;
        private Label label2;
        private VelretoButton btnDown;
        private VelretoButton btnUp;
 #endregion


        #region Constructors
        public PanelGlobalFieldSetup()
        {
            this.InitializeComponent();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Reports the edit flag that SetReadOnly maintains.
        /// </summary>
        public bool EditMode { get { return editmode; } }

        #region Public Methods
        public void Initialize()
        {
            // The panel is visible only when the access check returns a level below
            // AccessLevel.NO_ACCESS.
            this.Visible = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("EMR Global Field Setup", "", 0, true) < (int)AccessLevel.NO_ACCESS;
            
            Velreto.ServerProxy.EMR emrs = new Velreto.Server.EMR();
            // One call fetches all category tables; rows shown later come from this snapshot until
            // the next Initialize.
            this.dsGlobalFields = emrs.EMRGlobalAdmin_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            //Clear the form
            this.ClearUI();
            this.SetReadOnly(true);
            iFieldIndex = 0;
            iChoiceIndex = 0;
            // On the first call FieldItem is empty, so the panel opens on "Chart Category"; after
            // a save or move it stays on the category the user was working in.
            if (FieldItem != "")
            {
                this.lstField.SelectedItem = FieldItem;
            }
            else
            {
                this.lstField.SelectedItem = "Chart Category";
            }
            // With iFieldIndex at -1, the explicit handler call below always passes its change
            // check, so the choice list is rebound to the freshly loaded table.
            iFieldIndex = -1;
            this.lstField_SelectedIndexChanged(this, new EventArgs());

            // Looks for the row whose ID equals iChoiceID; when none matches, no row is reselected
            // and the text boxes stay empty.
            for (int i = 0; i < ((DataTable)this.lstChoices.DataSource).Rows.Count; i++)
            {
                if (iChoiceID == (int)((DataTable)this.lstChoices.DataSource).Rows[i]["ID"])
                {
                    iChoiceIndex = i;
                    this.lstChoices.SelectedIndex = i;
                    // Setting the flag before the explicit call makes the handler fill the text
                    // boxes for the restored row without treating it as a user change.
                    mblnIsInitializing = true;
                    this.lstChoices_SelectedIndexChanged(this, new EventArgs());
                }
            }

            mblnIsInitializing = false;
        }
        #endregion
        /// <summary>
        /// Returns false in every case, independent of the edit flag.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Expects a row to be selected; SortOrder positions start at 1, since btnUp stops at
            // 1.
            int Pos = Convert.ToInt32(((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["SortOrder"]);

            // The limit is the row count of the DataSet's first table; with 5 rows, position 5
            // shows the message and position 3 moves to 4.
            if (Pos < this.dsGlobalFields.Tables[0].Rows.Count)
                MoveGridItem(Pos, 1);
            else
                MessageBox.Show("The item is already Last");

        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            int Pos = Convert.ToInt32(((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["SortOrder"]);

            if (Pos > 1)
                MoveGridItem(Pos, -1);
            else
                MessageBox.Show("The item is already First");
        }

        /// <summary>
        /// Sends the row's ID with its old and new positions, for example 3 and 2 for an Up click,
        /// then reloads. Keeping the ID in iChoiceID lets Initialize reselect the moved row.
        /// </summary>
        private void MoveGridItem(int CurPos, int Direction )
        {
            int NewPos = CurPos + Direction;
            this.iChoiceID = Convert.ToInt32(((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["ID"]);
            Velreto.ServerProxy.EMR emrs = new Velreto.Server.EMR();
            emrs.EMRChartCategorySort(this.iChoiceID, CurPos, NewPos, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.Initialize();

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.ClearUI();
            this.SetReadOnly(false);
            // ID 0 tells IsValid to compare the description against every row, and tells the
            // server update to insert.
            this.iChoiceID = 0;
        }


        private void btnEdit_Click(object sender, EventArgs e)
        {
            // In this category the row at index 0 cannot be edited, so at least index 1 must be
            // selected; the other categories accept any selected row and do nothing when none is
            // selected.
            if (this.lstField.SelectedItem.ToString() == "Appointment Cancel Reason")
            {
                if (this.lstChoices.SelectedIndex < 1) {
                    MessageBox.Show("Please select a valid option to edit");
                }
                else
                {
                    this.iChoiceID = Convert.ToInt32(((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["ID"]);
                    this.SetReadOnly(false);
                }
            }
            else
            {
                if (this.lstChoices.SelectedIndex < 0) {
                } else {
                    this.iChoiceID = Convert.ToInt32(((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["ID"]);
                    this.SetReadOnly(false);
                }
            }

        }

        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bBack)
            {
                // Continues only for a real selection change or a forced refresh, so events raised
                // by programmatic selection with unchanged indexes are ignored.
                if (this.lstField.SelectedIndex != this.iFieldIndex || this.lstChoices.SelectedIndex != this.iChoiceIndex || mblnIsInitializing)
                {
                    // Answering No while editing puts both lists back to the last accepted
                    // indexes, with bBack set so the events this raises return immediately.
                    if (this.editmode && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        this.bBack = true;
                        this.lstField.SelectedIndex = this.iFieldIndex;
                        this.lstChoices.SelectedIndex = this.iChoiceIndex;
                        this.bBack = false;
                    }
                    else
                    {
                        //Clear the form
                        this.ClearUI();
                        this.SetReadOnly(true);
                        FieldItem = lstField.SelectedItem.ToString();
                        this.iFieldIndex = this.lstField.SelectedIndex;
                        // Rebinding DataSource raises lstChoices selection events; the flag lets
                        // them fill the text boxes but keeps them from overwriting iChoiceID and
                        // iChoiceIndex.
                        this.mblnIsInitializing = true;
                        
                        // Set before DataSource so the new binding shows Description and carries
                        // ID as its value.
                        this.lstChoices.DisplayMember = "Description";
                        this.lstChoices.ValueMember = "ID";

                        // Each label maps to a table name in dsGlobalFields, so lstField items,
                        // these cases and the server's table names must agree. A label with no
                        // case leaves the previous table bound.
                        switch (FieldItem)
                        {
                            case "Chart Category":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["Categories"];
                                break;
                            case "Appointment Cancel Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["AppointmentCancelReason"];
                                break;
                            case "Report Category":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["ReportCategories"];
                                break;
                            case "Medication Not Administered Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["MedicationNotAdministeredReason"];
                                break;
                            case "Lab Not Administered Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["LabNotAdministeredReason"];
                                break;
                            case "Facility Dashboards":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["FacilityDashboards"];
                                break;
                            case "Clinical Summaries":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["ClinicalSummaries"];
                                break;
                            case "Task Category":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["TaskCategory"];
                                break;
                            case "Task Cancel Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["TaskCancelReason"];
                                break;
                            case "Order Library Category":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["EMROrderLibraryCategory"];
                                break;
                            case "Order Discontinue Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["OrderDiscontinueReason"];
                                break;
                            case "Document Delete Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["DocumentDeleteReason"];
                                break;
                            case "Appointment Administration Void Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["AppointmentAdminVoidReason"];
                                break;
                            case "Medication Administration Void Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["MedicationAdminVoidReason"];
                                break;
                            case "Lab Administration Void Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["LabAdminVoidReason"];
                                break;
                            case "General Order Administration Void Reason":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["GeneralOrderAdminVoidReason"];
                                break;
                            case "Order Medication Category":
                                this.EnableUI();
                                this.lstChoices.DataSource = this.dsGlobalFields.Tables["EMROrderMedicationCategory"];
                                break;

                        }

                        this.mblnIsInitializing = false;
                    }
                }
            }
        }

        private void lstChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bBack)
            {
                if (this.lstField.SelectedIndex != this.iFieldIndex || this.lstChoices.SelectedIndex != this.iChoiceIndex || mblnIsInitializing)
                {
                    // Same discard check as the category list: answering No puts the previous
                    // selection back instead of loading the new row.
                    if (this.editmode && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        this.bBack = true;
                        this.lstField.SelectedIndex = this.iFieldIndex;
                        this.lstChoices.SelectedIndex = this.iChoiceIndex;
                        this.bBack = false;
                    }
                    else
                    {
                        //Clear the form
                        this.ClearUI();

                        if (this.lstChoices.SelectedIndex >= 0)
                        {
                            // Filling the text boxes raises TextChanged and sets the dirty flag;
                            // SetReadOnly below clears it again, so this order must stay.
                            this.tbxDescription.Text = ((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["Description"].ToString();
                            this.tbxShortDesc.Text = ((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["ShortDesc"].ToString();
                        }
                        this.SetReadOnly(true);

                        // Only a selection made outside initialization is recorded as the accepted
                        // row and the current ID.
                        if (!this.mblnIsInitializing && this.lstChoices.SelectedIndex >= 0)
                        {
                            this.iChoiceID = Convert.ToInt32(((DataTable)this.lstChoices.DataSource).Rows[this.lstChoices.SelectedIndex]["ID"]);
                            this.iChoiceIndex = this.lstChoices.SelectedIndex;
                        }
                    }
                }
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.IsValid())
            {
                Velreto.ServerProxy.EMR emrs = new Velreto.Server.EMR();
                // The server returns the row's ID, new or existing. A positive value counts as
                // success and Initialize reloads and reselects that row; any other value shows the
                // error and leaves the form in edit mode.
                this.iChoiceID = emrs.EMRGlobalAdmin_Update(FieldItem, this.iChoiceID, this.tbxDescription.Text, this.tbxShortDesc.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (this.iChoiceID > 0)
                {
                    this.Initialize();
                }
                else
                {
                    MessageBox.Show("There was an error saving your changes.  Please try again.");
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Asks only when editing with changed text; answering No keeps the edit open.
            // Otherwise the form returns to read-only and selects the first row, if any.
            if (this.editmode && this.mblnHasFormDataChanged && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
            }
            else
            {
                this.ClearUI();
                this.SetReadOnly(true);
                if (this.lstChoices.Items.Count > 0)
                    this.lstChoices.SelectedIndex = 0;
            }

        }

        private void ClearUI()
        {
            this.tbxDescription.Text = "";
            this.tbxShortDesc.Text = "";

        }

        /// <summary>
        /// Up and Down are shown only when the first category, "Chart Category", is selected, which
        /// matches the chart category sort call in MoveGridItem.
        /// </summary>
        private void EnableUI()
        {
            if (this.lstField.SelectedIndex == 0)
            {
                this.btnUp.Visible= true;;
                this.btnDown.Visible= true;
            }
            else
            {
                this.btnUp.Visible = false;
                this.btnDown.Visible = false;
            }

        }

        /// <summary>
        /// One flag switches between browsing (read-only text, Add and Edit enabled) and editing
        /// (Save and Cancel enabled). Because it also clears the dirty flag, callers set text
        /// before calling it.
        /// </summary>
        private void SetReadOnly(bool bFlag)
        {
            this.tbxDescription.ReadOnly = bFlag;
            this.tbxDescription.TabStop = !bFlag;
            this.tbxShortDesc.ReadOnly = bFlag;
            this.tbxShortDesc.TabStop = !bFlag;

            this.btnAdd.Enabled = bFlag;
            this.btnEdit.Enabled = bFlag;
            this.btnSave.Enabled = !bFlag;
            this.btnCancel.Enabled = !bFlag;

            this.editmode = !bFlag;
            this.mblnHasFormDataChanged = false;
        }

        /// <summary>
        /// Collects every broken rule and shows them together in one message box before returning
        /// the result.
        /// </summary>
        private bool IsValid()
        {
            bool bValid = true;
            ArrayList arrBrokenRules = new ArrayList();

            // Only empty text fails here; text made of spaces passes the required check.
            if (this.tbxDescription.Text.Length == 0)
            {
                arrBrokenRules.Add("Description Required.");
                bValid = false;
            }

            if (this.tbxShortDesc.Text.Length == 0)
            {
                arrBrokenRules.Add("Short Description Required.");
                bValid = false;
            }


            DataTable dt = (DataTable)this.lstChoices.DataSource;

            // Duplicates are found by comparing Description case-insensitively after trimming, so
            // " flu " matches "FLU"; ShortDesc is not checked for duplicates.
            if (this.iChoiceID == 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (this.tbxDescription.Text.ToUpper().Trim() == dr["Description"].ToString().ToUpper().Trim())
                    {
                        bValid = false;
                        arrBrokenRules.Add("Duplicate value entered.");
                        break;
                    }
                }
            }
            else
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // For an existing row the selected row is skipped, which relies on the
                    // selection staying fixed during an edit; the discard prompt in the selection
                    // handlers keeps it fixed.
                    if (this.tbxDescription.Text.ToUpper().Trim() == dr["Description"].ToString().ToUpper().Trim() && dr != dt.Rows[this.lstChoices.SelectedIndex])
                    {
                        bValid = false;
                        arrBrokenRules.Add("Duplicate value entered.");
                        break;
                    }
                }
            }

            if (!bValid)
            {
                string errors = "";
                foreach (string error in arrBrokenRules)
                {
                    // Each message goes on its own line of the message box.
                    errors = errors + error + "\n";
                }
                MessageBox.Show(errors, "Error: EMR Global Requirements", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bValid;
        }

        /// <summary>
        /// Also fires on programmatic text changes, which SetReadOnly resets afterwards.
        /// </summary>
        private void tbxDescription_TextChanged(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
        }

        private void tbxShortDesc_TextChanged(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
        }

        #endregion

        #region Cleanup code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The order of lstField items matters: index 0 must be "Chart Category" for EnableUI, and
        /// each label must match a case in lstField_SelectedIndexChanged and the value the server
        /// expects.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstField = new System.Windows.Forms.ListBox();
            this.lstChoices = new System.Windows.Forms.ListBox();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.tbxShortDesc = new System.Windows.Forms.TextBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.tbxDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDown = new Velreto.Client.Common.VelretoButton();
            this.btnUp = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lstField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstField.FormattingEnabled = true;
            this.lstField.ItemHeight = 16;
            this.lstField.Items.AddRange(new object[] {
            "Chart Category",
            "Appointment Cancel Reason",
            "Report Category",
            "Medication Not Administered Reason",
            "Lab Not Administered Reason",
            "Facility Dashboards",
            "Clinical Summaries",
            "Task Category",
            "Task Cancel Reason",
            "Order Library Category",
            "Order Discontinue Reason",
            "Document Delete Reason",
            "Appointment Administration Void Reason",
            "Medication Administration Void Reason",
            "Lab Administration Void Reason",
            "General Order Administration Void Reason",
            "Order Medication Category"});
            this.lstField.Location = new System.Drawing.Point(72, 35);
            this.lstField.Name = "lstField";
            this.lstField.Size = new System.Drawing.Size(275, 276);
            this.lstField.TabIndex = 0;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // lstChoices
            // 
            this.lstChoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lstChoices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstChoices.FormattingEnabled = true;
            this.lstChoices.ItemHeight = 16;
            this.lstChoices.Location = new System.Drawing.Point(366, 35);
            this.lstChoices.Name = "lstChoices";
            this.lstChoices.Size = new System.Drawing.Size(275, 276);
            this.lstChoices.TabIndex = 1;
            this.lstChoices.SelectedIndexChanged += new System.EventHandler(this.lstChoices_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(72, 322);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 2;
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
            this.btnEdit.Location = new System.Drawing.Point(153, 322);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.tbxShortDesc);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.tbxDescription);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(58, 355);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 93);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(503, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbxShortDesc
            // 
            this.tbxShortDesc.Location = new System.Drawing.Point(308, 31);
            this.tbxShortDesc.Name = "tbxShortDesc";
            this.tbxShortDesc.Size = new System.Drawing.Size(275, 20);
            this.tbxShortDesc.TabIndex = 2;
            this.tbxShortDesc.TextChanged += new System.EventHandler(this.tbxShortDesc_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(417, 56);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbxDescription
            // 
            this.tbxDescription.Location = new System.Drawing.Point(14, 31);
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.Size = new System.Drawing.Size(275, 20);
            this.tbxDescription.TabIndex = 0;
            this.tbxDescription.TextChanged += new System.EventHandler(this.tbxDescription_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(305, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Short Description";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Description";
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Icon = "arrow_dn";
            this.btnDown.Location = new System.Drawing.Point(647, 69);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(38, 32);
            this.btnDown.TabIndex = 28;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Icon = "arrow_up";
            this.btnUp.Location = new System.Drawing.Point(647, 35);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(38, 32);
            this.btnUp.TabIndex = 27;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // PanelGlobalFieldSetup
            // 
            this.AccessibleName = "EMR Global Field Setup";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstChoices);
            this.Controls.Add(this.lstField);
            this.Name = "PanelGlobalFieldSetup";
            this.Size = new System.Drawing.Size(792, 482);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
