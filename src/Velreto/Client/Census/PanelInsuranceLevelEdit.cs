/*
 * Edits one insurance level record, with its begin date and time, payor, plan and notes, inside a
 * parent PanelResActivity, using that parent's cached dsActivity for lookups and for the loaded
 * values. Initialize prepares a one-row SetActivity table for a new or existing span and fills the
 * payor list, and for an existing span it loads the fields through PopulateUI. Choosing a payor
 * rebinds the plan list. Save validates the fields, has the server check the record's state,
 * converts dates to server time, sends the row through SetActivity and then tells the parent to
 * reload. SetReadOnly locks or unlocks the controls and sets edit mode with them, while Cancel
 * either reloads the record or hands control back to the parent.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Data;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
    /// <summary>
    /// Summary description for PanelInsuranceLevelEdit.
    /// </summary>
    public class PanelInsuranceLevelEdit : CustomUserControl, iResActivityPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpAddEdit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDescription;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.CustomComboBox cmbType;
        private System.Windows.Forms.ToolTip toolTip1;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;

        /// <summary>
        /// The single-row table that Save fills and sends to SetActivity. Its columns are defined
        /// in the constructor, and the Orig* columns are filled only when an existing span is
        /// saved.
        /// </summary>
        private System.Data.DataTable dtInsLevel;
        private System.Data.DataSet ds;

        private Velreto.Client.Common.CustomComboBox cmbAMPM;
        private System.Windows.Forms.TextBox txtTime;

        private System.Windows.Forms.Label lblTime;

        /// <summary>
        /// True while the controls are unlocked. SetReadOnly sets it, and Cancel and a successful
        /// save clear it. Cancel asks for confirmation only when it is set.
        /// </summary>
        private bool editmode;
        /// <summary>
        /// Zero means a new record. Otherwise it is the key PopulateUI uses to look up the Activity
        /// and InsuranceLevel rows, and Cancel uses it to choose between reloading and
        /// reinitializing the parent.
        /// </summary>
        private int SpanID;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.CustomComboBox cmbPayor;

        /// <summary>
        /// The InsuranceLevel row last loaded by PopulateUI. Save copies its values into the Orig*
        /// columns, so for a nonzero SpanID PopulateUI has to have run first, which Initialize(int)
        /// ensures.
        /// </summary>
        private System.Data.DataRow drCache;
        private System.Data.DataSet dsCache;

        /// <summary>
        /// Server proxy that this panel uses for both the state check and the SetActivity call.
        /// </summary>
        private Velreto.Server.Client objClient = new Velreto.Server.Client();

        public PanelInsuranceLevelEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            dtInsLevel = new DataTable("SetActivity");


            dtInsLevel.Columns.Add("TypeID", typeof(int));
            dtInsLevel.Columns.Add("EntityID", typeof(int));
            dtInsLevel.Columns.Add("BeginDate", typeof(DateTime));
            dtInsLevel.Columns.Add("Description", typeof(string));
            dtInsLevel.Columns.Add("xInsuranceLevelID", typeof(int));
            dtInsLevel.Columns.Add("EpisodeID", typeof(int));
            dtInsLevel.Columns.Add("SpanID", typeof(int));
            dtInsLevel.Columns.Add("PayorID", typeof(int));
            dtInsLevel.Columns.Add("OrigBeginDate", typeof(DateTime));
            dtInsLevel.Columns.Add("OrigxInsuranceLevelID", typeof(int));
            dtInsLevel.Columns.Add("OrigDescription", typeof(string));
            dtInsLevel.Columns.Add("OrigPayorID", typeof(string));

            ds = new DataSet("ActivityDS");
            ds.Tables.Add(dtInsLevel);

            // The order matters: index 0 is the blank entry and index 1 is AM. ClearUI selects
            // index 0, and cmbAMPM_OnLeave swaps index 0 for index 1.
            cmbAMPM.Items.Add("");
            cmbAMPM.Items.Add("AM");
            cmbAMPM.Items.Add("PM");

        }

        /// <summary>
        /// Setting this changes only the flag and leaves the controls' lock state as it is.
        /// SetReadOnly changes both together.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return editmode;
            }
            set
            {
                editmode = value;
            }
        }

        public bool Initialize()
        {
            ClearUI();
            // This drops any row left over from an earlier edit, so the table holds only the row
            // added next.
            ds.Clear();

            // ds always holds exactly one row, and Save writes into Rows[0]. SpanID 0 marks a new
            // record.
            DataRow drCopy = dtInsLevel.NewRow();
            SpanID = 0;
            drCopy["SpanID"] = 0;
            dtInsLevel.Rows.Add(drCopy);

            // The payor list is bound last. Binding it can raise cmbPayor_SelectedIndexChanged,
            // which rebinds the plan list.
            PopulateInsuranceLevelDDs();

            return true;
        }

        public bool Initialize(int SpanID)
        {
            // The parameter hides the field, so the assignment needs "this". The field has to be
            // set before PopulateUI, which looks records up by it.
            this.SpanID = SpanID;

            ClearUI();
            ds.Clear();
            // The lists are filled before PopulateUI so that the stored payor can be found in
            // cmbPayor, and so that the plan list it triggers is already bound when the stored
            // plan is selected.
            PopulateInsuranceLevelDDs();
            PopulateUI();

            // The row is added after PopulateUI, because ds.Clear above emptied the table.
            DataRow drCopy = dtInsLevel.NewRow();
            drCopy["SpanID"] = SpanID;
            dtInsLevel.Rows.Add(drCopy);

            return true;
        }

        private void PopulateInsuranceLevelDDs()
        {

            // The cast needs this panel to sit directly inside a PanelResActivity. dsCache is
            // assigned before the binding below, because the payor change handler reads it.
            dsCache = ((PanelResActivity)Parent).dsActivity;
            DataRow drEpisode = dsCache.Tables["Episode"].Rows[0];
            // Payors with SpanID 0 are listed alongside those tied to the episode's own span. For
            // example, an episode span of 57 gives the filter "SpanID in (0, 57)". Only the first
            // Episode row is read.
            DataView dvInsLevel = new DataView(dsCache.Tables["ResInsLevelPayors"], "SpanID in (0, " + (int)drEpisode["SpanID"] + ")",
                "BillingName", DataViewRowState.CurrentRows);
            // DataSource is set before DisplayMember and ValueMember. When the view has rows,
            // binding can select the first one and raise SelectedIndexChanged at this point.
            cmbPayor.DataSource = dvInsLevel;
            cmbPayor.DisplayMember = "BillingName";
            cmbPayor.ValueMember = "PayorID";
        }

        /// <summary>
        /// Resets only the input controls. It leaves ds, drCache and the lock state untouched.
        /// </summary>
        private void ClearUI()
        {
            dtpBeginDate.ClearDate();
            txtTime.Text = "";
            cmbAMPM.SelectedIndex = 0;
            // With -1 no plan is selected, and IsValid reports that as a missing insurance level.
            cmbType.SelectedIndex = -1;
            // This selects the payor whose PayorID is 0, if the list has one.
            cmbPayor.SelectedValue = 0;
            txtDescription.Text = "";
        }

        public void PopulateUI()
        {
            // The cache is read again from the parent on each call, so the fields reflect the
            // parent's latest data rather than a copy taken earlier.
            dsCache = ((PanelResActivity)Parent).dsActivity;



            DataRow[] foundRows;

            foundRows = dsCache.Tables["Activity"].Select("SpanID = " + SpanID);
            if (foundRows.Length != 0)
            {
                int iParent = (int)foundRows[0]["Parent"];
            }

            // Rows.Find needs a primary key, so the key is set on the shared table each time
            // before the lookup.
            dsCache.Tables["InsuranceLevel"].PrimaryKey = new DataColumn[] { dsCache.Tables["InsuranceLevel"].Columns["InsuranceLevelID"] };
            // A precondition is an InsuranceLevel row whose InsuranceLevelID equals SpanID.
            // Without it drCache is null and the reads below throw.
            drCache = dsCache.Tables["InsuranceLevel"].Rows.Find(new object[] { SpanID });

            // Only the date part goes into the picker. The time part goes to the two boxes below.
            dtpBeginDate.Text = ((DateTime)drCache["BeginDate"]).ToString("MM/dd/yyyy");
            // The time box holds 12-hour text and the AM/PM box is derived from the hour. For
            // example, 14:30 gives "02:30" and PM, and 00:15 gives "12:15" and AM.
            txtTime.Text = ((DateTime)drCache["BeginDate"]).ToString("hh:mm");
            cmbAMPM.Text = ((DateTime)drCache["BeginDate"]).Hour >= 12 ? "PM" : "AM";

            // DBNull.ToString gives an empty string, so a null description shows as a blank box.
            txtDescription.Text = drCache["Description"].ToString();

            // A payor not in the filtered list throws here. The error is swallowed and the
            // previous selection is left.
            try
            {
                cmbPayor.SelectedValue = (int)drCache["PayorID"];
            }
            catch
            {
            }

            try
            {
                // The type is set after the payor, because a payor change rebinds cmbType and
                // resets its selection to -1. Swapped, the plan would be lost.
                cmbType.SelectedValue = (int)drCache["xInsuranceLevelID"];
            }
            catch
            {
            }

        }


        /// <summary> 
        /// Clean up any resources being used.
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
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cmbType = new Velreto.Client.Common.CustomComboBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpAddEdit = new System.Windows.Forms.GroupBox();
            this.cmbPayor = new Velreto.Client.Common.CustomComboBox();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpAddEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleName = "Notes";
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtDescription.Location = new System.Drawing.Point(16, 176);
            this.txtDescription.MaxLength = 8000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(762, 89);
            this.txtDescription.TabIndex = 10;
            // 
            // cmbType
            // 
            this.cmbType.AccessibleName = "Description";
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.DropDownWidth = 104;
            this.cmbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbType.Location = new System.Drawing.Point(262, 112);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(240, 21);
            this.cmbType.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(612, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(698, 271);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.Location = new System.Drawing.Point(16, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Notes";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Begin Date";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Payor";
            // 
            // grpAddEdit
            // 
            this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddEdit.Controls.Add(this.cmbPayor);
            this.grpAddEdit.Controls.Add(this.cmbAMPM);
            this.grpAddEdit.Controls.Add(this.btnSave);
            this.grpAddEdit.Controls.Add(this.txtTime);
            this.grpAddEdit.Controls.Add(this.btnCancel);
            this.grpAddEdit.Controls.Add(this.dtpBeginDate);
            this.grpAddEdit.Controls.Add(this.txtDescription);
            this.grpAddEdit.Controls.Add(this.cmbType);
            this.grpAddEdit.Controls.Add(this.lblTime);
            this.grpAddEdit.Controls.Add(this.label8);
            this.grpAddEdit.Controls.Add(this.label5);
            this.grpAddEdit.Controls.Add(this.label1);
            this.grpAddEdit.Controls.Add(this.label6);
            this.grpAddEdit.Location = new System.Drawing.Point(0, 8);
            this.grpAddEdit.Name = "grpAddEdit";
            this.grpAddEdit.Size = new System.Drawing.Size(784, 309);
            this.grpAddEdit.TabIndex = 0;
            this.grpAddEdit.TabStop = false;
            this.grpAddEdit.Text = "Insurance Level";
            // 
            // cmbPayor
            // 
            this.cmbPayor.AccessibleName = "Payor";
            this.cmbPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayor.DropDownWidth = 104;
            this.cmbPayor.Enabled = false;
            this.cmbPayor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbPayor.Location = new System.Drawing.Point(16, 112);
            this.cmbPayor.Name = "cmbPayor";
            this.cmbPayor.Size = new System.Drawing.Size(240, 21);
            this.cmbPayor.TabIndex = 12;
            this.cmbPayor.SelectedIndexChanged += new System.EventHandler(this.cmbPayor_SelectedIndexChanged);
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "Begin Date";
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbAMPM.Location = new System.Drawing.Point(200, 56);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(56, 21);
            this.cmbAMPM.TabIndex = 4;
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Begin Date";
            this.txtTime.Location = new System.Drawing.Point(144, 56);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(56, 20);
            this.txtTime.TabIndex = 3;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Begin Date";
            this.dtpBeginDate.Location = new System.Drawing.Point(16, 56);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpBeginDate.TabIndex = 1;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTime.Location = new System.Drawing.Point(144, 40);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(58, 13);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "Begin Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(259, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Insurance Level";
            // 
            // PanelInsuranceLevelEdit
            // 
            this.AccessibleName = "Insurance Level";
            this.Controls.Add(this.grpAddEdit);
            this.Name = "PanelInsuranceLevelEdit";
            this.Size = new System.Drawing.Size(784, 320);
            this.grpAddEdit.ResumeLayout(false);
            this.grpAddEdit.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Checks the begin date, the time and the plan, but not the payor. For example, a blank
        /// date together with no plan shows one box reading "Begin Date Required" and "Insurance
        /// Level Required" on separate lines, and the method returns false.
        /// </summary>
        private bool IsValid()
        {
            ArrayList arrValidation = new ArrayList();
            bool valid = true;

            // CheckValidDate runs only on non-empty text, so a blank date produces just the
            // "required" message.
            if (dtpBeginDate.Text.Length == 0)
            {
                valid = false;
                arrValidation.Add("Begin Date Required");
            }
            else if (!dtpBeginDate.CheckValidDate())
            {
                arrValidation.Add("Invalid Begin Date.");
                valid = false;
            }

            if (!Format.CheckTime(txtTime.Text))
            {
                valid = false;
                arrValidation.Add("Invalid Time.");
            }

            // An item whose xInsuranceLevelID is 0 counts as no selection. All failures are
            // collected and shown in one message box.
            if (cmbType.SelectedIndex == -1)
            {
                valid = false;
                arrValidation.Add("Insurance Level Required");
            }
            else if ((int)((DataRowView)cmbType.SelectedItem)["xInsuranceLevelID"] == 0)
            {
                arrValidation.Add("Insurance Level Required");
                valid = false;
            }
            
            if (!valid)
            {
                String strMessage = "";
                for (int i = 0; i < arrValidation.Count; i++)
                {
                    strMessage = strMessage + arrValidation[i].ToString() + "\n";
                }
                MessageBox.Show(strMessage, "Error: Insurance Level");
            }

            return valid;
        }

        /// <summary>
        /// Wired to the Cancel button. SetReadOnly enables that button only while the controls are
        /// unlocked.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // A confirmation is asked only in edit mode. Answering No leaves everything unchanged.
            if (editmode && DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            // The flag is cleared first, so a reload below cannot prompt again.
            editmode = false;

            // An existing record is reloaded from the cache and locked again. A new one hands
            // control back to the parent panel.
            if (SpanID != 0)
            {
                // ClearUI runs before PopulateUI so that a payor or plan the swallowed lookups
                // cannot find ends up blank, instead of keeping the value that was being edited.
                ClearUI();
                PopulateUI();
                // Locking the controls also clears edit mode once more through SetReadOnly.
                SetReadOnly(true);
                ((PanelResActivity)Parent).ResetMenuButtonAccess("Insurance Level");
            }
            else
            {
                ((PanelResActivity)Parent).Initialize();
            }

        }

        /// <summary>
        /// The order is validate, fill the row, run the server state check, convert dates to server
        /// time, then call SetActivity. Each failure returns early and leaves the panel in edit
        /// mode, except a -1 result from SetActivity.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // A blank time becomes midnight. This is set before IsValid so the time check passes.
            if (txtTime.Text.Trim().Length == 0)
            {
                txtTime.Text = "12:00";
                cmbAMPM.Text = "AM";
            }

            int iResult = 0;
            DateTime dtBirthTime;
            if (IsValid())
            {
                DataRow drCopy;
                drCopy = dtInsLevel.Rows[0];
                // The same type 13 goes to the state check and to the parent's iType below, so
                // keep all three in step.
                drCopy["TypeID"] = 13;
                try
                {
                    // A blank AM/PM is read as AM. If the combined text fails to parse, only the
                    // date is kept, at midnight.
                    drCopy["BeginDate"] = DateTime.Parse(dtpBeginDate.Text + " " + txtTime.Text + (cmbAMPM.Text.Length == 0 ? "AM" : cmbAMPM.Text));
                }
                catch
                {
                    drCopy["BeginDate"] = DateTime.Parse(dtpBeginDate.Text);
                }

                dtBirthTime = DateTime.Parse(drCopy["BeginDate"].ToString());

                // IsValid has already ruled out no selection and a plan whose id is 0, so this
                // holds a real plan id.
                drCopy["xInsuranceLevelID"] = cmbType.SelectedValue;
                // EntityID and EpisodeID both come from the ClientContext object held in Cache.
                drCopy["EntityID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;
                drCopy["Description"] = txtDescription.Text;
                drCopy["EpisodeID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
                drCopy["PayorID"] = cmbPayor.SelectedValue;


                // For a new record the Orig* columns stay DBNull.
                if (SpanID != 0)
                {
                    // The Orig* columns carry the values as loaded. A -1 result from SetActivity
                    // is reported as another user's change.
                    drCopy["OrigBeginDate"] = drCache["BeginDate"];
                    drCopy["OrigxInsuranceLevelID"] = drCache["xInsuranceLevelID"];
                    drCopy["OrigDescription"] = drCache["Description"];
                    drCopy["OrigPayorID"] = drCache["PayorID"];
                }

                // The plan id is sent negated, and the begin date is converted from facility to
                // server time for this check only. Any nonzero code stops the save, including
                // codes with no message below.
                int iErrorCode = objClient.CheckActivityStateInsuranceLevel(13, Convert.ToInt32(cmbType.SelectedValue) * -1
                    , (int)drCopy["SpanID"], Velreto.Client.Common.CommonFunctions.TZConvertDate((DateTime)drCopy["BeginDate"], "facility", "server"),
                    ((ClientContext)Cache.GetCacheObject("ClientContext")).ID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID
                    , (int)drCopy["EpisodeID"], (int)drCopy["PayorID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // Only these four codes have a message. Any other nonzero code stops the save
                // without saying anything.
                switch (iErrorCode)
                {
                    case -80:
                        MessageBox.Show("Cannot add an insurance level record for 2 Payors with same begin date and time as an existing insurance level record.");
                        break;
                    case -81:
                        MessageBox.Show("Cannot add a duplicate insurance level.");
                        break;
                    case -1:
                        MessageBox.Show("Insurance level record cannot be in the future.");
                        break;
                    case -2:
                        MessageBox.Show("Insurance level record must fall within the current episode.");
                        break;

                }

                if (iErrorCode != 0)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }


                // This converts every date in ds, the Orig* columns included, to server time. It
                // has to come after the check above, which converts BeginDate on its own.
                Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "facility", "server");

                try
                {
                    // The result is read from the ReturnValue column in the first row of the
                    // returned table. Any value other than -1 or -2 is treated as the saved
                    // record's id and handed to the parent as iCurrentID.
                    iResult = (int)objClient.SetActivity(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Rows[0]["ReturnValue"];

                    Cursor.Current = Cursors.Default;

                    // On -1 the changes are dropped and the parent reloads its data.
                    if (iResult == -1)
                    {
                        MessageBox.Show("Warning: Another user has made changes to this record. Panel will refresh.");
                        editmode = false;
                        ((PanelResActivity)Parent).OnDataChanged();
                        return;
                    }


                    // On -2 the panel stays in edit mode and the row is kept, so the user can
                    // correct it and save again.
                    if (iResult == -2)
                    {
                        MessageBox.Show("You can't edit the Begin Date for the first insurance level record in an episode.");
                        return;
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        editmode = false;
                        // This removes the single row. Initialize must run again before another
                        // save can use Rows[0].
                        ds.Clear();
                        ((PanelResActivity)Parent).iCurrentID = iResult;
                        ((PanelResActivity)Parent).iType = 13;
                        ((PanelResActivity)Parent).OnDataChanged();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the call or from reading its result is shown in the error
                    // form. The panel stays in edit mode and ds keeps its row, so the user can
                    // save again.
                    frmUnityError frmError = new frmUnityError();
                    frmError.Initialize(ex);
                    frmError.ShowDialog();
                    Cursor.Current = Cursors.Default;
                }
                return;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>Whether the panel's controls are locked (as SetReadOnly last set them).</summary>
        public bool ReadOnly
        {
            // Reflects the last SetReadOnly call, because txtDescription is locked together with
            // the other controls.
            get { return txtDescription.ReadOnly; }
        }

        /// <summary>
        /// Locks the controls when passed true and unlocks them when passed false, setting edit
        /// mode to match.
        /// </summary>
        public void SetReadOnly(bool bIsReadOnly)
        {
            SetReadOnly(null, bIsReadOnly);
        }

        /// <summary>
        /// pNull is ignored. Unlocking the controls also turns edit mode on, and locking turns it
        /// off.
        /// </summary>
        public void SetReadOnly(Control.ControlCollection pNull, bool bFlag)
        {
            // dtpBeginDate is locked through its own method. Each text control also drops out of
            // the tab order while it is locked.
            dtpBeginDate.SetReadOnly(bFlag);
            dtpBeginDate.TabStop = !bFlag;

            txtTime.ReadOnly = bFlag;
            txtTime.TabStop = !bFlag;
            cmbType.Enabled = !bFlag;


            cmbAMPM.Enabled = !bFlag;
            cmbPayor.Enabled = !bFlag;

            txtDescription.ReadOnly = bFlag;
            txtDescription.TabStop = !bFlag;

            btnSave.Enabled = !bFlag;
            btnCancel.Enabled = !bFlag;
            // This ties edit mode to the unlocked state. Every lock or unlock goes through here,
            // so the two stay matched.
            editmode = !bFlag;
        }

        /// <summary>
        /// Handles Leave for txtTime and rewrites its text with Format.TextTime.
        /// </summary>
        private void Time_OnLeave(object sender, System.EventArgs e)
        {
            // Only valid text is reformatted. Invalid text is left for IsValid to report.
            if (Format.CheckTime(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = Format.TextTime(((TextBox)sender).Text);
            }
        }

        /// <summary>
        /// Handles Leave for cmbAMPM, which the designer hooks up.
        /// </summary>
        private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
        {
            // Leaving the AM/PM box blank picks AM.
            if (((ComboBox)sender).SelectedIndex == 0)
            {
                ((ComboBox)sender).SelectedIndex = 1;
            }
        }

        private void btnNote_Click(object sender, System.EventArgs e)
        {
            Velreto.Client.CarePlan.frmComments frmCommentEdit = new Velreto.Client.CarePlan.frmComments();
            frmCommentEdit.Initialize(7, (ClientContext)Cache.GetCacheObject("ClientContext"), this.ReadOnly);
            frmCommentEdit.StartPosition = FormStartPosition.CenterParent;
            frmCommentEdit.ShowDialog(this.ParentForm);

        }

        /// <summary>
        /// The plan list is narrowed to the chosen payor's subplans and cleared, so a plan must be
        /// picked again after each payor change.
        /// </summary>
        private void cmbPayor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedItem is null when the list is empty or nothing is selected. In that case the
            // plan list keeps its previous binding.
            DataRowView drvView = (DataRowView)cmbPayor.SelectedItem;
            if (drvView == null)
            {
                return;
            }

            // The plan list shows only the subplans of the chosen payor, sorted by description.
            // For example, a PayorID of 4 gives the filter "PayorID = 4".
            DataView dvInsLevel = new DataView(dsCache.Tables["PayorSubplans"], "PayorID = " +
                (int)drvView["PayorID"], "Description ASC", DataViewRowState.CurrentRows);
            cmbType.DataSource = dvInsLevel;
            cmbType.DisplayMember = "Description";
            cmbType.ValueMember = "xInsuranceLevelID";
            cmbType.SelectedIndex = -1;
        }
    }
}
