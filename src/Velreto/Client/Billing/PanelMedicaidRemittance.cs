/*
 * A Windows Forms panel takes a remittance text file, a transaction date and a file type, uploads
 * the file, and then passes control to a post panel. Initialize must run after construction: it
 * checks access, reads the facility's state, binds the file-type combo to the cached xRemittance
 * table and fills the filter list. When the file type changes, RuleType is read from that type's
 * table row, and it decides whether the filter combo and date, the payor picker, or neither is
 * shown. On Upload, IsValid checks the inputs for the active rule, FormFileUpload sends the file,
 * and a PanelMedicaidRemittancePost is added in place of the first cached panel and initialized
 * with the file ID, dates and either a filter index or a payor ID.
 */
using Velreto.Client.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Billing
{
    /// <summary>
    /// RuleType and FacilityState are set by Initialize and by file-type changes, then read by
    /// IsValid and btnUpload_Click, so their values depend on the order in which those events ran.
    /// </summary>
    public class PanelMedicaidRemittance : CustomUserControl
    {
        private TextBox txtFile;

        private System.Windows.Forms.GroupBox groupBox1;
        private VelretoButton btnSelect;
        private VelretoButton btnUpload;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DateTimePickerCustom dtpcTransDate;

        private System.Windows.Forms.Label lblFileType;
        private CustomComboBox cmbFileType;
        private DateTimePickerCustom dtpcFilter;
        private System.Windows.Forms.Label lblFilterDate;
        private CustomComboBox cmbFilter;
        private System.Windows.Forms.Label lblFilterType;

        private ctlInsuranceDisplay ctrlPayor;

        /// <summary>
        /// Comes from the selected xRemittance row: 0 means the filter combo and date apply, 1
        /// needs no extra input, and 2 requires a payor.
        /// </summary>
        private int RuleType;

        /// <summary>
        /// The cached xRemittance table serves both as the file-type combo's data source and as the
        /// lookup table for each type's RuleType.
        /// </summary>
        private DataTable dtRemit;
        /// <summary>
        /// The xStateID of the facility's first address; for rule 0, only a value of 37 keeps the
        /// filter controls visible.
        /// </summary>
        private int FacilityState;

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        public PanelMedicaidRemittance()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// When access is denied, this returns early, so dtRemit stays null and the combos stay
        /// unbound.
        /// </summary>
        public void Initialize()
        {
           
            // Check visible
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Payment Remittance", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                // A CheckAccess result above READ_WRITE means the user lacks that level for
                // Payment Remittance, so the panel is hidden.
                this.Visible = false;
                return;
            }
            else
            {
                // Facility data is fetched for the current user's org unit; only its Address table
                // is used here.
                DataSet ds = new Velreto.Server.Maintenance().GetFacilityAdmin_FacilityInfo(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (ds.Tables["Address"].Rows.Count > 0)
                {
                    // FacilityState stays 0 when the facility has no address row, which hides the
                    // transaction filter controls later.
                    FacilityState = (int)ds.Tables["Address"].Rows[0]["xStateID"];
                }
            }

            dtRemit = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["xRemittance"];

            // The trans date starts empty, so IsValid reports it as required until the user picks
            // one.
            txtFile.Text = "";
            dtpcTransDate.Text = "";
            cmbFileType.DisplayMember = "DisplayName";
            cmbFileType.ValueMember = "xRemittanceID";
            // Setting DataSource last, after the members, raises SelectedIndexChanged with the
            // proper value binding; RuleType is then derived there.
            cmbFileType.DataSource = dtRemit;

            List<int> removedInsuranceIDs = new List<int>();
            removedInsuranceIDs.Add(1);
            removedInsuranceIDs.Add(2);
            removedInsuranceIDs.Add(4);
            // Insurance IDs 1, 2 and 4 are hidden from the payor picker on this screen.
            ctrlPayor.RemovedInsuranceIDs = removedInsuranceIDs;

            cmbFilter.Items.Clear();
            cmbFilter.Items.Add("All Transactions");
            cmbFilter.Items.Add("Current Transactions Only");
            cmbFilter.Items.Add("Retro Transactions Only");
            cmbFilter.Items.Add("Current Period Retro Transactions Only");
            cmbFilter.Items.Add("Prior Period Retro Transactions Only");
            // Items were just cleared, so setting index 0 is a real change and fires
            // cmbFilter_SelectedIndexChanged, which already locks and defaults the date; the next
            // two lines do the same thing directly.
            cmbFilter.SelectedIndex = 0;

            // "01/01/" plus the current year is the default filter date used by both change
            // handlers as well.
            dtpcFilter.Text = "01/01/" + DateTime.Now.ToString("yyyy");
            dtpcFilter.SetReadOnly(true);
            
            //Check Security
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Payment Remittance");
            
            // The panel becomes visible only after panel security has been applied to its
            // controls.
            this.Visible = true;
            try
            {
                // Selecting 7 fires cmbFileType_SelectedIndexChanged, which sets RuleType and the
                // control layout; the catch covers a data set without that ID.
                cmbFileType.SelectedValue = 7; // Default Medicaid
            }
            catch { }
        }

        #region Event Handlers

        public bool CheckEditMode() { return false; }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container first, then lets the base control release
        /// its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// ctrlPayor and cmbFilter share the same location because only one of them is shown at a
        /// time; ctrlPayor starts hidden until a payor-rule file type is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelMedicaidRemittance));
            this.txtFile = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctrlPayor = new Velreto.Client.Common.ctlInsuranceDisplay();
            this.dtpcFilter = new Velreto.Client.Common.DateTimePickerCustom();
            this.cmbFilter = new Velreto.Client.Common.CustomComboBox();
            this.cmbFileType = new Velreto.Client.Common.CustomComboBox();
            this.dtpcTransDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnUpload = new Velreto.Client.Common.VelretoButton();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.lblFilterType = new System.Windows.Forms.Label();
            this.lblFilterDate = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFile
            // 
            this.txtFile.AccessibleName = "File Name";
            this.txtFile.Location = new System.Drawing.Point(72, 80);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(368, 20);
            this.txtFile.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ctrlPayor);
            this.groupBox1.Controls.Add(this.dtpcFilter);
            this.groupBox1.Controls.Add(this.cmbFilter);
            this.groupBox1.Controls.Add(this.cmbFileType);
            this.groupBox1.Controls.Add(this.dtpcTransDate);
            this.groupBox1.Controls.Add(this.btnUpload);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Controls.Add(this.lblFilterType);
            this.groupBox1.Controls.Add(this.lblFilterDate);
            this.groupBox1.Controls.Add(this.lblFileType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 560);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Upload";
            // 
            // ctrlPayor
            // 
            this.ctrlPayor.AccessibleName = "Payor";
            this.ctrlPayor.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.AllowedInsuranceIDSelections")));
            this.ctrlPayor.AllowPlanSelection = false;
            this.ctrlPayor.AllowSubPlanSelection = false;
            this.ctrlPayor.DefaultToAll = false;
            this.ctrlPayor.FacilityID = int.MinValue;
            this.ctrlPayor.ForceSubplansVisible = false;
            this.ctrlPayor.InsuranceID = int.MinValue;
            this.ctrlPayor.Location = new System.Drawing.Point(72, 232);
            this.ctrlPayor.Name = "ctrlPayor";
            this.ctrlPayor.PayorsDeprecated = null;
            this.ctrlPayor.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.RemovedInsuranceIDs")));
            this.ctrlPayor.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.RestrictedInsuranceIDSelections")));
            this.ctrlPayor.Size = new System.Drawing.Size(485, 25);
            this.ctrlPayor.TabIndex = 12;
            this.ctrlPayor.Visible = false;
            // 
            // dtpcFilter
            // 
            this.dtpcFilter.Location = new System.Drawing.Point(72, 288);
            this.dtpcFilter.LowCalendar = 0;
            this.dtpcFilter.MonthOnly = false;
            this.dtpcFilter.Name = "dtpcFilter";
            this.dtpcFilter.Size = new System.Drawing.Size(107, 24);
            this.dtpcFilter.TabIndex = 11;
            // 
            // cmbFilter
            // 
            this.cmbFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Location = new System.Drawing.Point(72, 232);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(224, 21);
            this.cmbFilter.TabIndex = 9;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            // 
            // cmbFileType
            // 
            this.cmbFileType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.Location = new System.Drawing.Point(72, 176);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(224, 21);
            this.cmbFileType.TabIndex = 6;
            this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
            // 
            // dtpcTransDate
            // 
            this.dtpcTransDate.AccessibleName = "Trans Date";
            this.dtpcTransDate.Location = new System.Drawing.Point(72, 128);
            this.dtpcTransDate.LowCalendar = 0;
            this.dtpcTransDate.MonthOnly = false;
            this.dtpcTransDate.Name = "dtpcTransDate";
            this.dtpcTransDate.Size = new System.Drawing.Size(88, 24);
            this.dtpcTransDate.TabIndex = 4;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleName = "Upload Button";
            this.btnUpload.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUpload.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.Icon = "go_24";
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpload.Location = new System.Drawing.Point(72, 328);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.ReadOnlyDisabled = true;
            this.btnUpload.Size = new System.Drawing.Size(80, 32);
            this.btnUpload.TabIndex = 7;
            this.btnUpload.Text = "Upload";
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "File Name";
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(446, 78);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ReadOnlyDisabled = true;
            this.btnSelect.Size = new System.Drawing.Size(31, 23);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblFilterType
            // 
            this.lblFilterType.AutoSize = true;
            this.lblFilterType.Location = new System.Drawing.Point(69, 216);
            this.lblFilterType.Name = "lblFilterType";
            this.lblFilterType.Size = new System.Drawing.Size(56, 13);
            this.lblFilterType.TabIndex = 8;
            this.lblFilterType.Text = "Filter Type";
            // 
            // lblFilterDate
            // 
            this.lblFilterDate.AutoSize = true;
            this.lblFilterDate.Location = new System.Drawing.Point(69, 272);
            this.lblFilterDate.Name = "lblFilterDate";
            this.lblFilterDate.Size = new System.Drawing.Size(55, 13);
            this.lblFilterDate.TabIndex = 10;
            this.lblFilterDate.Text = "Filter Date";
            // 
            // lblFileType
            // 
            this.lblFileType.Location = new System.Drawing.Point(69, 157);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Size = new System.Drawing.Size(144, 16);
            this.lblFileType.TabIndex = 5;
            this.lblFileType.Text = "File Type";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(69, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Trans Date";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(69, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "File Name";
            // 
            // PanelMedicaidRemittance
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelMedicaidRemittance";
            this.Size = new System.Drawing.Size(800, 600);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Text files are the default filter; cancelling the dialog leaves the current path
        /// unchanged.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                txtFile.Text = ofd.FileName;
            }

        }

        /// <summary>
        /// Gathers every error into one string so the user sees all problems in a single message
        /// box; for example, an empty path and an empty date give "Invalid File" and "Trans Date
        /// required" together, and the method returns false.
        /// </summary>
        private bool IsValid()
        {
            string strError = "";

            try
            {
                // Opening and closing a read stream proves the path exists and is readable; any
                // exception, including an empty path, is reported as an invalid file.
                new System.IO.FileStream(txtFile.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read).Close();
            }
            catch
            {
                strError += "Invalid File\r\n";
            }

            if (dtpcTransDate.Text.Length > 0)
            {
                if (!dtpcTransDate.CheckValidDate())
                {
                    strError += "Invalid Trans Date\r\n";
                }
            }
            else
            {
                strError += "Trans Date required\r\n";
            }

            // SelectedIndex is -1 when the bound table has no rows or nothing is selected.
            if (cmbFileType.SelectedIndex < 0)
            {
                strError += "File Type required\r\n";
            }

            // Only the active rule's extra input is checked: filter date for rule 0, payor for
            // rule 2; rule 1 needs nothing more.
            if (this.RuleType == 0)
            {
                if (dtpcFilter.Text.Length > 0)
                {
                    if (!dtpcFilter.CheckValidDate())
                    {
                        strError += "Invalid Filter Date\r\n";
                    }
                }
                else
                {
                    strError += "Filter Date required\r\n";
                }
            }
            else if (this.RuleType == 2)
            {
                // Any InsuranceID of zero or below counts as no payor, covering the int.MinValue
                // set in the designer.
                if (ctrlPayor.InsuranceID <= 0)
                {
                    strError += "Payor required\r\n";
                }
            }

            // Returns true only when no check added any text.
            if (strError.Length > 0)
            {
                MessageBox.Show(strError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when validation fails; otherwise it uploads the file, swaps the panels and
        /// initializes the post panel, in that order.
        /// </summary>
        private void btnUpload_Click(object sender, System.EventArgs e)
        {

            if (IsValid())
            {

                // Upload
                FormFileUpload ffu = new FormFileUpload();
                // Shown modelessly and owned by the parent form, so the code below runs while the
                // form is on screen.
                ffu.StartPosition = FormStartPosition.CenterParent;
                ffu.Show(this.ParentForm);
                // Runs after Show so the progress form is visible during the upload; the returned
                // file ID is what the post panel uses to find the uploaded file.
                string strFileID = ffu.UploadFile(txtFile.Text, "Uploading remittance file", 5, "", false, "txt", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

                
                // Refresh Panel List
                ArrayList arrPanelList = (ArrayList)Cache.GetCacheObject("PanelList");
                // Only the first entry of the cached panel list is hidden and removed before the
                // post panel is appended, so the list holds one active panel after this step.
                if (arrPanelList.Count > 0)
                {
                    ((Control)arrPanelList[0]).Visible = false;
                    arrPanelList.RemoveAt(0);
                }

                // The post panel fills the same parent container this panel sits in; this panel
                // itself is not removed here and is passed to Initialize as a reference.
                PanelMedicaidRemittancePost panelMedicaidRemittancePost = new PanelMedicaidRemittancePost();
                panelMedicaidRemittancePost.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(panelMedicaidRemittancePost);

                // The wait cursor covers the post panel's Initialize call and is reset after it.
                Cursor.Current = Cursors.WaitCursor;
                arrPanelList.Add(panelMedicaidRemittancePost);
                // These defaults are what a rule 1 file sends: filter 0, DateTime.MinValue and an
                // empty payor name.
                int intFilterType = 0;
                DateTime dtFilter = DateTime.MinValue;
                string payorName = "";
                if (this.RuleType == 0)
                {
                    // The filter index goes straight to the post panel, so the order of items
                    // added in Initialize is part of the contract: 0 all, 1 current, 2 retro, 3
                    // current-period retro, 4 prior-period retro.
                    intFilterType = cmbFilter.SelectedIndex;
                    // Parsed with the current culture; IsValid has already checked the date, so
                    // this assumes the picker text matches that culture's format.
                    dtFilter = DateTime.Parse(dtpcFilter.Text);
                }
                else if (this.RuleType == 2)
                {
                    // For payor-rule files the same argument carries the InsuranceID instead of a
                    // filter index, and dtFilter stays DateTime.MinValue.
                    intFilterType = ctrlPayor.InsuranceID;
                    // The payor name sent is the display text of the payor control.
                    payorName = ctrlPayor.Text;
                }
                // The cast assumes xRemittanceID holds ints, and the trans date is parsed with the
                // current culture, just like the filter date.
                panelMedicaidRemittancePost.Initialize((int)cmbFileType.SelectedValue, strFileID, DateTime.Parse(dtpcTransDate.Text), intFilterType, dtFilter, this, payorName);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on data binding, on user changes and on the SelectedValue = 7 set in Initialize;
        /// the outer catch swallows any failure, such as a null SelectedValue, and keeps whatever
        /// visibility changes ran before it.
        /// </summary>
        private void cmbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset before the lookup so a missing row or an unreadable RuleType value falls
                // back to the filter layout (0) rather than keeping the previous file type's rule.
                RuleType = 0;
                if (cmbFileType.SelectedIndex >= 0)
                {
                    // The selected value is spliced into the filter expression, so this relies on
                    // xRemittanceID being numeric.
                    DataRow[] dr = dtRemit.Select("xRemittanceID=" + cmbFileType.SelectedValue.ToString());
                    if (dr.GetLength(0) > 0)
                    {
                        try
                        {
                            // The cast throws on DBNull or a non-int column, and the empty catch
                            // leaves RuleType at 0 in that case.
                            RuleType = (int)dr[0]["RuleType"];
                        }
                        catch { }
                    }
                }

                if (RuleType == 0)
                {
                    lblFilterType.Visible = true;
                    lblFilterType.Text = "Filter Type";
                    ctrlPayor.Visible = false;
                    cmbFilter.Visible = true;
                    dtpcFilter.Visible = true;
                    lblFilterDate.Visible = true;
                    // File types 2, 6 and 7 enable the filter combo; any other type disables it,
                    // so only the first "All Transactions" item is used.
                    if ((int)cmbFileType.SelectedValue == 2 || (int)cmbFileType.SelectedValue == 6 || (int)cmbFileType.SelectedValue == 7)
                    {
                        dtpcFilter.SetReadOnly(false);
                        cmbFilter.Enabled = true;
                    }
                    else
                    {
                        dtpcFilter.SetReadOnly(true);
                        cmbFilter.Enabled = false;
                    }
                    // Setting index 0 fires cmbFilter_SelectedIndexChanged when the index actually
                    // changes, which locks and defaults the date; the next two lines do this
                    // regardless.
                    cmbFilter.SelectedIndex = 0;
                    dtpcFilter.Text = "01/01/" + DateTime.Now.ToString("yyyy");
                    dtpcFilter.SetReadOnly(true);
                    // Unconditionally re-locks the filter date after the branch above, so only a
                    // later pick of filter index 3 or 4 makes it editable; a file type of 2, 6 or
                    // 7 only changes whether the filter combo is enabled.
                    if (FacilityState != 37)
                    {
                        // In this case, IsValid still checks the filter date for rule 0, and that
                        // check passes because the hidden picker still holds the January 1
                        // default; the upload then sends filter index 0 and that date.
                        lblFilterType.Visible = false;
                        dtpcFilter.Visible = false;
                        lblFilterDate.Visible = false;
                        cmbFilter.Visible = false;
                    }

                }
                else //Type 2 ... Needs Payor selected
                {
                    lblFilterType.Visible = true;
                    lblFilterType.Text = "Payor";
                    ctrlPayor.Visible = true;
                    cmbFilter.Visible = false;
                    dtpcFilter.Visible = false;
                    lblFilterDate.Visible = false;
                    // RuleType 1 needs neither filter nor payor, so the payor controls just shown
                    // are hidden again; any other nonzero value is treated as the payor rule (2).
                    if (this.RuleType == 1) //Type 1 ... needs nothing
                    {
                        // Rule 1 leaves every optional control hidden, so only file, trans date
                        // and file type stay on screen.
                        ctrlPayor.Visible = false;
                        lblFilterType.Visible = false;
                    }
                }
            }
            catch { } //No Item selected
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 3 and 4 are the current-period and prior-period retro filters, the only ones
            // that use a chosen date; the others reset it to January 1 of this year.
            if (cmbFilter.SelectedIndex == 3 || cmbFilter.SelectedIndex == 4)
            {
                // The date keeps its current value but becomes editable; for index 3 or 4 the date
                // the user enters is sent as the filter date.
                dtpcFilter.SetReadOnly(false);
            }
            else
            {
                dtpcFilter.SetReadOnly(true);
                // Any date the user typed is overwritten when they switch back to indexes 0 to 2.
                dtpcFilter.Text = "01/01/" + DateTime.Now.ToString("yyyy");
            }
        }

        #endregion
    }
}
