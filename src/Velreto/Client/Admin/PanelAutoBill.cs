/*
 * Loads one facility's retro billing options from the maintenance service, shows them locked, and
 * lets the user edit and save them. Initialize fetches a DataSet for the cached security context's
 * OrgUnitID. ClearUI, PopulateUI and SetReadOnly then map that row onto the controls and lock
 * them. Edit unlocks the controls. Save validates, sends a one-row "Options" table back and calls
 * Initialize again. Cancel asks for confirmation and also reloads through Initialize. The fields
 * ds, m and editmode carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Admin
{
    /// <summary>
    /// Initialize must run before the panel is used. Until then ds is null and the controls keep
    /// their designer state, unlocked.
    /// </summary>
    public class PanelAutoBill : CustomUserControl, iFacilitySetup
    {
        #region Contructors and Destructor
        /// <summary>
        /// Builds the controls only; no settings are loaded here.
        /// </summary>
        public PanelAutoBill()
        {
            //
            // Required for WinForms Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Mirrors the last SetReadOnly call: true after Edit, false after Initialize, Save or a
        /// confirmed Cancel.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }

        #endregion

        #region Private Memeber Variables

        private Container components;
        private VelretoButton btnEdit;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        private bool editmode = false;
        /// <summary>
        /// Holds the last fetch; only the first row of its first table is read.
        /// </summary>
        private DataSet ds;

        private GroupBox grpReport;
        /// <summary>
        /// A new instance replaces this on every Initialize and every Save.
        /// </summary>
        private Server.Maintenance m;
        private GroupBox grpRetroOptions;
        private CheckBox chkBilleBedCoinsurance;
        private CheckBox chkBilledAncillaries;
        private Label label2;
        private CustomComboBox cmbRetroLookbackPeriod;
        private GroupBox groupBox1;
        private CustomComboBox cmbRetroProcess;
        private CheckBox chkBilledAdvanced;
        private Label lblProcessLocked;

        #endregion
        #region IDispose Pattern

        /// <summary>
        /// Releases the designer container when disposing, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpReport = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProcessLocked = new System.Windows.Forms.Label();
            this.cmbRetroProcess = new Velreto.Client.Common.CustomComboBox();
            this.grpRetroOptions = new System.Windows.Forms.GroupBox();
            this.chkBilledAncillaries = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBilledAdvanced = new System.Windows.Forms.CheckBox();
            this.cmbRetroLookbackPeriod = new Velreto.Client.Common.CustomComboBox();
            this.chkBilleBedCoinsurance = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.grpReport.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpRetroOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpReport
            // 
            this.grpReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.grpReport.Controls.Add(this.groupBox1);
            this.grpReport.Controls.Add(this.grpRetroOptions);
            this.grpReport.Controls.Add(this.btnCancel);
            this.grpReport.Controls.Add(this.btnSave);
            this.grpReport.Location = new System.Drawing.Point(8, 46);
            this.grpReport.Name = "grpReport";
            this.grpReport.Size = new System.Drawing.Size(773, 496);
            this.grpReport.TabIndex = 1;
            this.grpReport.TabStop = false;
            this.grpReport.Text = "Auto Adjustment Options";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProcessLocked);
            this.groupBox1.Controls.Add(this.cmbRetroProcess);
            this.groupBox1.Location = new System.Drawing.Point(23, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(735, 52);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Run Retro Process";
            // 
            // lblProcessLocked
            // 
            this.lblProcessLocked.AutoSize = true;
            this.lblProcessLocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessLocked.ForeColor = System.Drawing.Color.Red;
            this.lblProcessLocked.Location = new System.Drawing.Point(204, 22);
            this.lblProcessLocked.Name = "lblProcessLocked";
            this.lblProcessLocked.Size = new System.Drawing.Size(504, 13);
            this.lblProcessLocked.TabIndex = 9;
            this.lblProcessLocked.Text = "There are active Auto-Billing schedules at this facility, this value cannot be ch" +
                "anged while they are active.";
            this.lblProcessLocked.Visible = false;
            // 
            // cmbRetroProcess
            // 
            this.cmbRetroProcess.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRetroProcess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetroProcess.Items.AddRange(new object[] {
            "",
            "Manual",
            "Auto"});
            this.cmbRetroProcess.Location = new System.Drawing.Point(18, 19);
            this.cmbRetroProcess.Name = "cmbRetroProcess";
            this.cmbRetroProcess.Size = new System.Drawing.Size(180, 21);
            this.cmbRetroProcess.TabIndex = 4;
            // 
            // grpRetroOptions
            // 
            this.grpRetroOptions.Controls.Add(this.chkBilledAncillaries);
            this.grpRetroOptions.Controls.Add(this.label2);
            this.grpRetroOptions.Controls.Add(this.chkBilledAdvanced);
            this.grpRetroOptions.Controls.Add(this.cmbRetroLookbackPeriod);
            this.grpRetroOptions.Controls.Add(this.chkBilleBedCoinsurance);
            this.grpRetroOptions.Location = new System.Drawing.Point(20, 91);
            this.grpRetroOptions.Name = "grpRetroOptions";
            this.grpRetroOptions.Size = new System.Drawing.Size(738, 132);
            this.grpRetroOptions.TabIndex = 7;
            this.grpRetroOptions.TabStop = false;
            this.grpRetroOptions.Text = "Retro Options";
            // 
            // chkBilledAncillaries
            // 
            this.chkBilledAncillaries.AutoSize = true;
            this.chkBilledAncillaries.Location = new System.Drawing.Point(21, 74);
            this.chkBilledAncillaries.Name = "chkBilledAncillaries";
            this.chkBilledAncillaries.Size = new System.Drawing.Size(101, 17);
            this.chkBilledAncillaries.TabIndex = 9;
            this.chkBilledAncillaries.Text = "Billed Ancillaries";
            this.chkBilledAncillaries.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(156, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Billed Retro Timeframe (months)";
            // 
            // chkBilledAdvanced
            // 
            this.chkBilledAdvanced.AutoSize = true;
            this.chkBilledAdvanced.Location = new System.Drawing.Point(21, 51);
            this.chkBilledAdvanced.Name = "chkBilledAdvanced";
            this.chkBilledAdvanced.Size = new System.Drawing.Size(145, 17);
            this.chkBilledAdvanced.TabIndex = 8;
            this.chkBilledAdvanced.Text = "Billed Advanced Charges";
            this.chkBilledAdvanced.UseVisualStyleBackColor = true;
            // 
            // cmbRetroLookbackPeriod
            // 
            this.cmbRetroLookbackPeriod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRetroLookbackPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetroLookbackPeriod.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbRetroLookbackPeriod.Location = new System.Drawing.Point(191, 94);
            this.cmbRetroLookbackPeriod.Name = "cmbRetroLookbackPeriod";
            this.cmbRetroLookbackPeriod.Size = new System.Drawing.Size(47, 21);
            this.cmbRetroLookbackPeriod.TabIndex = 10;
            // 
            // chkBilleBedCoinsurance
            // 
            this.chkBilleBedCoinsurance.AutoSize = true;
            this.chkBilleBedCoinsurance.Location = new System.Drawing.Point(21, 28);
            this.chkBilleBedCoinsurance.Name = "chkBilleBedCoinsurance";
            this.chkBilleBedCoinsurance.Size = new System.Drawing.Size(156, 17);
            this.chkBilleBedCoinsurance.TabIndex = 7;
            this.chkBilleBedCoinsurance.Text = "Billed Bed and Coinsurance";
            this.chkBilleBedCoinsurance.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(678, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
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
            this.btnSave.Location = new System.Drawing.Point(592, 458);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // PanelAutoBill
            // 
            this.AccessibleName = "Billing Administration";
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grpReport);
            this.DoubleBuffered = true;
            this.Name = "PanelAutoBill";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpReport.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpRetroOptions.ResumeLayout(false);
            this.grpRetroOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Always returns true. Save and Cancel call it again to discard the screen state and show
        /// what the service holds.
        /// </summary>
        public bool Initialize()
        {
            // Settings are fetched for the facility held in the cached security context, with a
            // key generated per call.
            m = new Server.Maintenance();
            ds =
                m.GetFacilityAdmin_Billing(
                    ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                    ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // ClearUI must come before PopulateUI, because PopulateUI can only tick boxes.
            // SetReadOnly runs last so editmode ends false.
            ClearUI();
            PopulateUI();
            SetReadOnly(this.Controls, true);

            return true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Resets every checkbox in the options group; the cast throws for the label and combo, and
        /// the empty catch skips them.
        /// </summary>
        private void ClearUI()
        {
            foreach (Control cont in grpRetroOptions.Controls)
            {
                try
                {
                    ((CheckBox)cont).Checked = false;
                }
                catch { }
            }
        }

        private void PopulateUI()
        {
            // An empty result leaves the UI cleared and the combos at whatever index they held;
            // IsValid then blocks saving until both are chosen.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is used. A RetroProcessFlag above 1 or a RetroLookbackPeriod
                // above 12 gives an index past the last item, and setting SelectedIndex then
                // throws.
                DataRow row = ds.Tables[0].Rows[0];

                // A stored flag below 1 (0 or negative) selects index 1, "Manual"; otherwise index
                // = flag + 1, so flag 1 shows "Auto". Save writes index - 1, so Manual is stored
                // as 0.
                if (Convert.ToInt32(row["RetroProcessFlag"]) < 1)
                    cmbRetroProcess.SelectedIndex = 1;
                else
                    cmbRetroProcess.SelectedIndex = Convert.ToInt32(row["RetroProcessFlag"]) + 1;

                // A stored period of 0 shows index 3, i.e. 3 months. Items 1 to 12 sit at their
                // own index, so index equals months, and saving writes 3 back.
                if (Convert.ToInt32(row["RetroLookbackPeriod"]) == 0)
                    cmbRetroLookbackPeriod.SelectedIndex = 3;
                else
                    cmbRetroLookbackPeriod.SelectedIndex = Convert.ToInt32(row["RetroLookbackPeriod"]);

                // Only a value of exactly 1 checks a box; these use a direct int cast, so a
                // non-int column value throws here. Boxes are never unchecked in this method,
                // which is why ClearUI runs first.
                if ((int)row["BilledBedCoinsuranceFlag"] == 1)
                    chkBilleBedCoinsurance.Checked = true;
                if ((int)row["BilledAdvancedFlag"] == 1)
                    chkBilledAdvanced.Checked = true;
                if ((int)row["BilledAncillariesFlag"] == 1)
                    chkBilledAncillaries.Checked = true;
            }
        }

        /// <summary>
        /// Shows the combined message and returns false, leaving the panel in edit mode with the
        /// user's entries. For example, with both combos blank the box lists two lines.
        /// </summary>
        private bool IsValid()
        {
            String errors = "";

            // Index 0 is the blank item in both combos, so anything below 1 means nothing was
            // chosen. All messages are gathered into one box.
            if (cmbRetroProcess.SelectedIndex < 1)
                errors = "You must select a \"Retro Processing Method\".\r\n";

            if (cmbRetroLookbackPeriod.SelectedIndex < 1)
                errors += "You must select a \"Retro Lookback Period\".\r\n";

            if (errors.Length > 0)
            {
                MessageBox.Show(errors);
                return false;
            }
            else
                return true;

        }

        /// <summary>
        /// Walks the tree recursively, so nested group boxes are covered too. Save and Cancel are
        /// enabled only while editing; every other button, such as Edit, is the reverse.
        /// </summary>
        private void SetReadOnly(Control.ControlCollection coll,
            bool bFlag)
        {
            // A bFlag of true locks the controls and a bFlag of false unlocks them. Each control
            // is tested against every type in turn, so a control matching several tests gets each
            // setting.
            foreach (Control c in coll)
            {
                if (c is TextBox)
                {
                    (c as TextBox).ReadOnly = bFlag;
                    c.TabStop = !bFlag;
                }
                // Combos have no read-only state, so they are disabled instead. Only
                // CustomComboBox instances are matched here.
                if (c is CustomComboBox)
                    (c as ComboBox).Enabled = !bFlag;
                if (c is DateTimePickerCustom)
                {
                    (c as DateTimePickerCustom).SetReadOnly(bFlag);
                    c.TabStop = !bFlag;
                }
                // Buttons are told apart by Name. Renaming btnSave or btnCancel would make them
                // follow the Edit button's rule and be enabled while locked.
                if (c is Button)
                {
                    if ((c as Button).Name == "btnSave" || (c as Button).Name == "btnCancel")
                        c.Enabled = !bFlag;
                    else
                        (c as Button).Enabled = bFlag;
                }
                if (c is CheckBox)
                    c.Enabled = !bFlag;
                if (c is CheckBoxList)
                {
                    (c as CheckBoxList).EnableInside = !bFlag;
                    c.TabStop = !bFlag;
                }
                // Labels are dimmed while locked, lblProcessLocked included.
                if (c is Label)
                    (c as Label).Enabled = !bFlag;

                // Recurses into every control, so group boxes inside grpReport are handled at any
                // depth.
                SetReadOnly(c.Controls, bFlag);
            }
            // Edit mode is derived from the last call, so Initialize always leaves the panel
            // read-only.
            editmode = !bFlag;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Unlocks the controls with their loaded values kept, and sets editmode to true.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetReadOnly(this.Controls, false);
        }

        /// <summary>
        /// Nothing is sent unless both combos have a non-blank choice.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                // The column names match those PopulateUI reads, plus FacilityID to pick out the
                // facility.
                DataSet dsBill = new DataSet();
                DataTable options = new DataTable("Options");
                options.Columns.Add(new DataColumn("FacilityID", typeof(int)));
                options.Columns.Add(new DataColumn("RetroProcessFlag", typeof(int)));
                options.Columns.Add(new DataColumn("RetroLookbackPeriod", typeof(int)));
                options.Columns.Add(new DataColumn("BilledBedCoinsuranceFlag", typeof(int)));
                options.Columns.Add(new DataColumn("BilledAdvancedFlag", typeof(int)));
                options.Columns.Add(new DataColumn("BilledAncillariesFlag", typeof(int)));

                dsBill.Tables.Add(options);
                DataRow row = options.NewRow();
                // Uses the same cached context as Initialize, so the save targets the facility
                // that was loaded.
                row["FacilityID"] = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                // Shifts by one for the blank first item: Manual saves as 0, Auto as 1.
                row["RetroProcessFlag"] = cmbRetroProcess.SelectedIndex - 1;
                // No shift is needed; the index is the month count, 1 to 12.
                row["RetroLookbackPeriod"] = cmbRetroLookbackPeriod.SelectedIndex;
                // Convert.ToInt32 on a bool gives 1 or 0, which matches the == 1 test in
                // PopulateUI.
                row["BilledBedCoinsuranceFlag"] = Convert.ToInt32(chkBilleBedCoinsurance.Checked);
                row["BilledAdvancedFlag"] = Convert.ToInt32(chkBilledAdvanced.Checked);
                row["BilledAncillariesFlag"] = Convert.ToInt32(chkBilledAncillaries.Checked);
                options.Rows.Add(row);
                // Marks the new row unchanged before it is sent to the service.
                dsBill.AcceptChanges();

                // The call's outcome is not examined here. Initialize follows straight after, so
                // the screen shows whatever the service then returns.
                m = new Server.Maintenance();
                m.SetFacilityAdmin_Billing(dsBill, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // Reloads from the service so the panel shows what was stored and returns to
                // read-only.
                Initialize();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Outside edit mode there is nothing to discard. Answering Yes reloads the stored
            // settings, dropping edits.
            if (editmode)
            {
                // Answering No keeps the edits on screen and the panel in edit mode.
                if (DialogResult.No == MessageBox.Show(
                    "Are you sure you wish to discard your changes?",
                    "Discard Changes?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
                    return;
                Initialize();
            }
        }

        #endregion
    }
}
