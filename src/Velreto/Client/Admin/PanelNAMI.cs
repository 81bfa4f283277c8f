/*
 * Loads, edits and saves one facility's NAMI statement and bill settings. Initialize checks
 * access, binds both combos to a built-in Yes/No table, fetches a DataSet from Maintenance, copies
 * its first FacilityInfo row into the controls with PopulateUI, and then locks the panel. Edit
 * unlocks the controls, and Save validates them and writes them back into that same row. Save then
 * sends the whole DataSet to the server and reloads it through Initialize. Cancel and ClearUI also
 * go back through Initialize. The panel's state is shared through ds and bDataChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.Client;

namespace Velreto.Client.Admin
{
    /// <summary>
    /// Facility setup panel for one member organisation's statement and billing preferences. It
    /// opens read-only, and Edit unlocks it.
    /// </summary>
    public class PanelNAMI : CustomUserControl, iFacilitySetup
    {
        private Velreto.Client.Common.VelretoButton btnEdit;
        private GroupBox grpStatementPreferences;
        private GroupBox grpBillPreferences;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Label lblPrintStatement;
        private Velreto.Client.Common.CustomComboBox cmbPrintStatement;
        private Label lblStatementFormat;
        private RadioButton rad1;
        private RadioButton rad2;
        private Label lblAdvanceBill;
        private Velreto.Client.Common.CustomComboBox cmbAdvanceBill;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set to true by DataChanged and when SetReadOnly enters edit mode, and cleared by
        /// SetReadOnly when it locks the panel. Cancel reads it to decide whether to ask before
        /// discarding, and GetDataChanged passes it to the host.
        /// </summary>
        private bool bDataChanged;
        /// <summary>
        /// xds holds only the Yes/No lookup table. ds holds the server data, and its first
        /// FacilityInfo row is edited in place and sent back whole.
        /// </summary>
        private DataSet xds, ds;
        private Maintenance m;
        private bool editmode = false;

        /// <summary>
        /// Builds the controls only. Nothing is loaded or locked until Initialize is called.
        /// </summary>
        public PanelNAMI()
        {
            InitializeComponent();
        }

        public bool EditMode
        {
            get { return editmode; }
        }

        // FormStart asks the shown panel by reflection before another screen opens.
        public bool CheckEditMode() { return editmode; }

        protected override void Dispose( bool disposing )
        {
            if (disposing) 
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out the two preference groups and the buttons, and wires the Edit, Save and Cancel
        /// clicks and the Print Statement commit event. Advance Bill starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.grpStatementPreferences = new System.Windows.Forms.GroupBox();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.lblStatementFormat = new System.Windows.Forms.Label();
            this.cmbPrintStatement = new Velreto.Client.Common.CustomComboBox();
            this.lblPrintStatement = new System.Windows.Forms.Label();
            this.grpBillPreferences = new System.Windows.Forms.GroupBox();
            this.cmbAdvanceBill = new Velreto.Client.Common.CustomComboBox();
            this.lblAdvanceBill = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.grpStatementPreferences.SuspendLayout();
            this.grpBillPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grpStatementPreferences
            // 
            this.grpStatementPreferences.Controls.Add(this.rad2);
            this.grpStatementPreferences.Controls.Add(this.rad1);
            this.grpStatementPreferences.Controls.Add(this.lblStatementFormat);
            this.grpStatementPreferences.Controls.Add(this.cmbPrintStatement);
            this.grpStatementPreferences.Controls.Add(this.lblPrintStatement);
            this.grpStatementPreferences.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpStatementPreferences.Location = new System.Drawing.Point(8, 46);
            this.grpStatementPreferences.Name = "grpStatementPreferences";
            this.grpStatementPreferences.Size = new System.Drawing.Size(779, 199);
            this.grpStatementPreferences.TabIndex = 1;
            this.grpStatementPreferences.TabStop = false;
            this.grpStatementPreferences.Text = "NAMI Statement Preferences";
            // 
            // rad2
            // 
            this.rad2.Location = new System.Drawing.Point(88, 144);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(128, 16);
            this.rad2.TabIndex = 4;
            this.rad2.Text = "Plain Paper";
            // 
            // rad1
            // 
            this.rad1.Location = new System.Drawing.Point(88, 120);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(160, 16);
            this.rad1.TabIndex = 3;
            this.rad1.Text = "Letterhead";
            // 
            // lblStatementFormat
            // 
            this.lblStatementFormat.Location = new System.Drawing.Point(64, 96);
            this.lblStatementFormat.Name = "lblStatementFormat";
            this.lblStatementFormat.Size = new System.Drawing.Size(160, 16);
            this.lblStatementFormat.TabIndex = 2;
            this.lblStatementFormat.Text = "Print NAMI Statement Format:";
            // 
            // cmbPrintStatement
            // 
            this.cmbPrintStatement.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrintStatement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintStatement.Location = new System.Drawing.Point(224, 64);
            this.cmbPrintStatement.Name = "cmbPrintStatement";
            this.cmbPrintStatement.Size = new System.Drawing.Size(80, 21);
            this.cmbPrintStatement.TabIndex = 1;
            this.cmbPrintStatement.SelectionChangeCommitted += new System.EventHandler(this.cmbPrintStatement_OnSelectionChangeCommitted);
            // 
            // lblPrintStatement
            // 
            this.lblPrintStatement.Location = new System.Drawing.Point(64, 64);
            this.lblPrintStatement.Name = "lblPrintStatement";
            this.lblPrintStatement.Size = new System.Drawing.Size(120, 16);
            this.lblPrintStatement.TabIndex = 0;
            this.lblPrintStatement.Text = "Print NAMI Statement:";
            // 
            // grpBillPreferences
            // 
            this.grpBillPreferences.Controls.Add(this.cmbAdvanceBill);
            this.grpBillPreferences.Controls.Add(this.lblAdvanceBill);
            this.grpBillPreferences.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpBillPreferences.Location = new System.Drawing.Point(8, 267);
            this.grpBillPreferences.Name = "grpBillPreferences";
            this.grpBillPreferences.Size = new System.Drawing.Size(779, 119);
            this.grpBillPreferences.TabIndex = 2;
            this.grpBillPreferences.TabStop = false;
            this.grpBillPreferences.Text = "NAMI Bill Preferences";
            // 
            // cmbAdvanceBill
            // 
            this.cmbAdvanceBill.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAdvanceBill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdvanceBill.Enabled = false;
            this.cmbAdvanceBill.Location = new System.Drawing.Point(224, 56);
            this.cmbAdvanceBill.Name = "cmbAdvanceBill";
            this.cmbAdvanceBill.Size = new System.Drawing.Size(121, 21);
            this.cmbAdvanceBill.TabIndex = 1;
            // 
            // lblAdvanceBill
            // 
            this.lblAdvanceBill.Location = new System.Drawing.Point(64, 56);
            this.lblAdvanceBill.Name = "lblAdvanceBill";
            this.lblAdvanceBill.Size = new System.Drawing.Size(120, 16);
            this.lblAdvanceBill.TabIndex = 0;
            this.lblAdvanceBill.Text = "Advance Bill for NAMI:";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(621, 392);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(707, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PanelNAMI
            // 
            this.AccessibleName = "NAMI Administration";
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpBillPreferences);
            this.Controls.Add(this.grpStatementPreferences);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelNAMI";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpStatementPreferences.ResumeLayout(false);
            this.grpBillPreferences.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Save, Cancel and ClearUI also call this method. Each call builds a fresh lookup table,
        /// fetches fresh data and leaves the panel read-only, so it works as a full reload.
        /// </summary>
        public bool Initialize()
        {
            // Only an access level of exactly 2 shows the panel. Any other level hides it and
            // returns false, and no data is loaded.
            if ((((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("NAMI Administration", "", 0, true) != (int)AccessLevel.READ_WRITE))
            {
                Visible = false;
                return false;
            }
            else
            {
                Visible = true;

                xds = new DataSet();
                DataTable t = new DataTable("xYesNo");
                t.Columns.Add(new DataColumn("Description", typeof(string)));
                t.Columns.Add(new DataColumn("xYesNoID", typeof(int)));

                // The blank row with value -1 stands for "not chosen". IsValid rejects any value
                // below 0, so a Yes or No must be picked before saving.
                t.Rows.Add(new object[] { "", (int)-1 });
                t.Rows.Add(new object[] { "No", (int)0 });
                t.Rows.Add(new object[] { "Yes", (int)1 });

                xds.Tables.Add(t);

                cmbPrintStatement.DataSource = xds.Tables["xYesNo"];
                cmbPrintStatement.DisplayMember = "Description";
                cmbPrintStatement.ValueMember = "xYesNoID";

                cmbAdvanceBill.DataSource = xds.Tables["xYesNo"];
                cmbAdvanceBill.DisplayMember = "Description";
                cmbAdvanceBill.ValueMember = "xYesNoID";

                // Both combos are bound to the same table. A separate BindingContext gives this
                // combo its own current position, so choosing a value in one combo does not move
                // the other.
                cmbAdvanceBill.BindingContext = new BindingContext();

                m = new Maintenance();

                // The result is expected to hold a "FacilityInfo" table. Only its first row is
                // read and written.
                ds = m.GetFacilityAdmin_NAMI(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // This must run after the combos are bound. Setting SelectedValue can only pick a
                // row once DataSource and ValueMember are in place.
                PopulateUI();
                // On a reload, the handlers from earlier calls are already attached. Radio changes
                // made in PopulateUI then set the flag, so it is reset here.
                bDataChanged = false;
                // Each Initialize call attaches the handlers again. The handler only sets a flag,
                // so repeated subscriptions behave the same as a single one.
                SetChanges(this.Controls);
                // This disables the combos and radios, leaves only Edit usable, and clears
                // bDataChanged again.
                SetReadOnly(this.Controls, true);

                return true;
            }
        }

        /// <summary>
        /// Every failed check adds a line to one message, so all errors are shown in a single box.
        /// For example, Yes with no radio checked shows only the format error. A blank selection
        /// shows only the first error.
        /// </summary>
        public bool IsValid()
        {
            bool b = true;
            string sErrStr = "";

            // An empty selection counts as not chosen. With the placeholder row selected, the value is
            // -1.
            if ((cmbPrintStatement.SelectedValue == null) || (((int)cmbPrintStatement.SelectedValue) < 0))
            {
                b = false;
                sErrStr += "Print Statement Required." + "\n";
            }
            // The null test runs before the cast, so the cast only runs on a real selection.
            if ((cmbPrintStatement.SelectedValue != null) && (((int)cmbPrintStatement.SelectedValue) == 1) && (rad1.Checked == false) && (rad2.Checked == false))
            {
                b = false;
                sErrStr += "Statement Format Required When Print Statement Selected." + "\n";
            }
            if (b == false)
            {
                MessageBox.Show(sErrStr, "Error: NAMI");
            }

            return b;
        }

        /// <summary>
        /// Returns true only after a valid save that the server accepts with a zero result. On a
        /// server failure, the edited values stay in the row and the panel stays in edit mode.
        /// </summary>
        public bool SaveChanges()
        {
            if (IsValid() == true)
            {
                DataRow dr = ds.Tables["FacilityInfo"].Rows[0];

                dr["PrintNAMIStatement"] = cmbPrintStatement.SelectedValue;

                // If neither radio is checked, the stored format is left as it was. IsValid only
                // requires a format when Print Statement is Yes.
                if (rad1.Checked)
                {
                    // The format codes follow the radio texts: 1 is Letterhead and 2 is Plain
                    // Paper.
                    dr["NAMIStatementFormat"] = 1;
                }
                if (rad2.Checked)
                {
                    dr["NAMIStatementFormat"] = 2;
                }

                try
                {
                    // If the value cannot be assigned, the column is stored as DBNull instead.
                    dr["AdvanceBillForNAMI"] = cmbAdvanceBill.SelectedValue;
                }
                catch
                {
                    dr["AdvanceBillForNAMI"] = DBNull.Value;
                }

                m = new Maintenance();

                // A new key is generated for each request, as in Initialize.
                if (m.SetFacilityAdmin_NAMI(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0)
                {   //SUCCESSFUL
                    // On a zero result, the panel reloads from the server and returns to read-only
                    // mode.
                    Initialize();
                }
                else
                {
                    MessageBox.Show("Unable to save NAMI preferences.", "Error: NAMI");
                    return false;
                }

                return true;

            }
            return false;


        }

        /// <summary>
        /// Each field is read in its own try block, so a failure on one field does not stop the
        /// others from loading.
        /// </summary>
        public void PopulateUI()
        {
            DataRow dr;

            try
            {
                // A missing table or row leaves dr null. Each later step then falls into its own
                // catch and gets a blank or unchanged value.
                dr = ds.Tables["FacilityInfo"].Rows[0];
            }
            catch
            {
                dr = null;
            }

            try
            {
                cmbPrintStatement.SelectedValue = dr["PrintNAMIStatement"];
            }
            catch
            {
                // Index -1 leaves the combo with no selection. IsValid treats that the same as the
                // blank row.
                cmbPrintStatement.SelectedIndex = -1;
            }
            try
            {
                // Format values other than 1 or 2, or a null value, leave both radios as they
                // were.
                switch ((int)dr["NAMIStatementFormat"])
                {
                    case 1:
                        {
                            rad1.Checked = true;
                            break;
                        }
                    case 2:
                        {
                            rad2.Checked = true;
                            break;
                        }
                }
            }
            catch { }

            try
            {
                cmbAdvanceBill.SelectedValue = dr["AdvanceBillForNAMI"];
            }
            catch
            {
                // The value -1 selects the blank placeholder row.
                cmbAdvanceBill.SelectedValue = -1;
            }
        }

        public void ClearUI()
        {
            // Clearing means reloading the stored values from the server, not blanking the fields.
            Initialize();
        }

        public bool GetDataChanged()
        {
            return bDataChanged;
        }

        public void SetDataChanged(bool b)
        {
            bDataChanged = b;
        }
        /// <summary>
        /// The result is ignored because IsValid and SaveChanges already show their own messages.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveChanges();
        }

        /// <summary>
        /// Answering No leaves the panel in edit mode with the edits kept. Initialize restores the
        /// server values and locks the panel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (bDataChanged == true)
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                {
                    Initialize();
                }
            }
            else
            {
                Initialize();
            }

        }

        /// <summary>
        /// Recurses into each child collection so that controls inside the group boxes are reached.
        /// </summary>
        private void SetChanges(Control.ControlCollection collControl)
        {
            foreach (Control c in collControl)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).TextChanged += new EventHandler(DataChanged);
                }
                if (c is CustomComboBox)
                {
                    ((CustomComboBox)c).SelectionChangeCommitted += new EventHandler(DataChanged);
                }
                if (c is RadioButton)
                {
                    ((RadioButton)c).CheckedChanged += new EventHandler(DataChanged);
                }
                SetChanges(c.Controls);
            }
        }

        /// <summary>
        /// Shared by every control hooked in SetChanges. It only raises the flag and never clears
        /// it.
        /// </summary>
        protected void DataChanged(object sender, EventArgs e)
        {
            bDataChanged = true;
        }
        /// <summary>
        /// This event fires only on a user's choice, not when PopulateUI sets a value in code.
        /// After a load, btnEdit_Click decides the radio state instead.
        /// </summary>
        private void cmbPrintStatement_OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            // The format choice applies only when Print Statement is Yes (1). Choosing No or blank
            // disables both radios but does not clear them.
            if ((int)cmbPrintStatement.SelectedValue == 1)
            {
                rad1.Enabled = true;
                rad2.Enabled = true;
            }
            else
            {
                rad1.Enabled = false;
                rad2.Enabled = false;
            }
        }

        /// <summary>
        /// Walks the whole control tree and sets each supported control type to the given state.
        /// </summary>
        private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
        {
            foreach (Control c in collControl)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).ReadOnly = bFlag;
                    ((TextBox)c).TabStop = !bFlag;
                }
                if (c is CustomComboBox)
                {
                    ((CustomComboBox)c).Enabled = !(bFlag);
                }
                if (c is DateTimePickerCustom)
                {
                    ((DateTimePickerCustom)c).SetReadOnly(bFlag);
                }
                if (c is RadioButton)
                {
                    ((RadioButton)c).Enabled = !(bFlag);
                }
                // Buttons are matched by their Name, not by field, so a renamed button would
                // switch to the other rule.
                if (c is System.Windows.Forms.Button)
                {
                    // Save and Cancel are enabled only while editing. Every other button, such as
                    // Edit, is enabled only while read-only.
                    if (((System.Windows.Forms.Button)c).Name == "btnSave" || ((System.Windows.Forms.Button)c).Name == "btnCancel")
                        c.Enabled = !bFlag;
                    else
                        ((System.Windows.Forms.Button)c).Enabled = bFlag;
                }
                SetReadOnly(c.Controls, bFlag);
            }
            // Entering edit mode (bFlag false) counts as a change, so Cancel asks for confirmation
            // even if nothing was edited. Returning to read-only clears the flag.
            bDataChanged = !(bFlag);
        }
        /// <summary>
        /// For example, if the stored Print Statement is 0, SetReadOnly first enables both radios.
        /// This method then disables them again until Yes is chosen.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetReadOnly(this.Controls, false);
            // SetReadOnly has just enabled every combo. Advance Bill is turned off again here, so
            // it stays read-only even in edit mode.
            cmbAdvanceBill.Enabled = false;
            // SelectedIndex is checked first, so the cast never runs on an empty selection.
            if ((cmbPrintStatement.SelectedIndex > -1) && ((int)cmbPrintStatement.SelectedValue == 1))
            {
                rad1.Enabled = true;
                rad2.Enabled = true;
            }
            else
            {
                rad1.Enabled=false;
                rad2.Enabled = false;
            }
        }
    }

}
