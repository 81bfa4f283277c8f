using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
    public class PanelMDS : CustomUserControl, iFacilitySetup
    {
        #region iFacilitySetup variables
        public bool EditMode
        {
            get
            {
                return editmode;
            }
        }
        #endregion
        #region constructor
        public PanelMDS()
        {
            InitializeComponent();
            //Setting up comboboxes here wasn't implemented in the Designer because we want the 0 value to be an empty string so it would always show to let the provider know that selection needs made explicitly. As a side effect of using this way, it needs to be done after components have been initialized.

            //cmbCopyPrevious
            DataTable dt = new DataTable("xYesNo");
            dt.Columns.Add("xYesNoID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(-1, "");
            dt.Rows.Add(0, "No");
            dt.Rows.Add(1, "Yes");
            cmbCopyPrevious.DataSource = dt;
            cmbCopyPrevious.DisplayMember = "Description";
            cmbCopyPrevious.ValueMember = "xYesNoID";

            //cmbCMI
            dt = new DataTable("xCMI");
            dt.Columns.Add("xCMIID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(-1, "");
            dt.Rows.Add(0, "Rural");
            dt.Rows.Add(1, "Urban");
            cmbCMI.DataSource = dt;
            cmbCMI.DisplayMember = "Description";
            cmbCMI.ValueMember = "xCMIID";

            //cmbAdmission
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 1; x < 15; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmbAdmission.DataSource = dt;
            cmbAdmission.ValueMember = "xDaysID";
            cmbAdmission.DisplayMember = "Description";

            //cmbAnnual
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 1; x < 367; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmbAnnual.DataSource = dt;
            cmbAnnual.ValueMember = "xDaysID";
            cmbAnnual.DisplayMember = "Description";

            //cmbQuarterly
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 1; x < 93; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmbQuarterly.DataSource = dt;
            cmbQuarterly.ValueMember = "xDaysID";
            cmbQuarterly.DisplayMember = "Description";

            //cmb5Day
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 1; x < 9; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmb5Day.DataSource = dt;
            cmb5Day.ValueMember = "xDaysID";
            cmb5Day.DisplayMember = "Description";

            //cmb14Day
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 11; x < 20; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmb14Day.DataSource = dt;
            cmb14Day.ValueMember = "xDaysID";
            cmb14Day.DisplayMember = "Description";

            //cmb30Day
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 21; x < 35; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmb30Day.DataSource = dt;
            cmb30Day.ValueMember = "xDaysID";
            cmb30Day.DisplayMember = "Description";

            //cmb60Day
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 50; x < 65; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmb60Day.DataSource = dt;
            cmb60Day.ValueMember = "xDaysID";
            cmb60Day.DisplayMember = "Description";

            //cmb90Day
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 80; x < 95; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmb90Day.DataSource = dt;
            cmb90Day.ValueMember = "xDaysID";
            cmb90Day.DisplayMember = "Description";

            #region ARD
            //cmbAdmissionARD
            dt = new DataTable("xDays");
            dt.Columns.Add("xDaysID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "");
            for (int x = 1; x < 15; x++)
            {
                dt.Rows.Add(x, x.ToString());
            }
            cmbAdmissionARD.DataSource = dt;
            cmbAdmissionARD.ValueMember = "xDaysID";
            cmbAdmissionARD.DisplayMember = "Description";

            //cmbAnnualARD
            cmbAnnualARD.DataSource = dt;
            cmbAnnualARD.ValueMember = "xDaysID";
            cmbAnnualARD.DisplayMember = "Description";
            cmbAnnualARD.BindingContext = new BindingContext();

            //cmbQuarterlyARD
            cmbQuarterlyARD.DataSource = dt;
            cmbQuarterlyARD.ValueMember = "xDaysID";
            cmbQuarterlyARD.DisplayMember = "Description";
            cmbQuarterlyARD.BindingContext = new BindingContext();

            //cmb5DayARD
            cmb5DayARD.DataSource = dt;
            cmb5DayARD.ValueMember = "xDaysID";
            cmb5DayARD.DisplayMember = "Description";
            cmb5DayARD.BindingContext = new BindingContext();

            //cmb14DayARD
            cmb14DayARD.DataSource = dt;
            cmb14DayARD.ValueMember = "xDaysID";
            cmb14DayARD.DisplayMember = "Description";
            cmb14DayARD.BindingContext = new BindingContext();

            //cmb30DayARD
            cmb30DayARD.DataSource = dt;
            cmb30DayARD.ValueMember = "xDaysID";
            cmb30DayARD.DisplayMember = "Description";
            cmb30DayARD.BindingContext = new BindingContext();

            //cmb60DayARD
            cmb60DayARD.DataSource = dt;
            cmb60DayARD.ValueMember = "xDaysID";
            cmb60DayARD.DisplayMember = "Description";
            cmb60DayARD.BindingContext = new BindingContext();

            //cmb90DayARD
            cmb90DayARD.DataSource = dt;
            cmb90DayARD.ValueMember = "xDaysID";
            cmb90DayARD.DisplayMember = "Description";
            cmb90DayARD.BindingContext = new BindingContext();

            //cmbMerge
            cmbMerge.DataSource = dt;
            cmbMerge.ValueMember = "xDaysID";
            cmbMerge.DisplayMember = "Description";
            cmbMerge.BindingContext = new BindingContext();

            #endregion

            //enable NA
            cblNA.LabelSize = 0;
            cblNA.ListType = CheckBoxListType.TriState;
        }
        #endregion
        #region destructor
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
        private void InitializeComponent()
        {
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.chkCensusSchedule = new System.Windows.Forms.CheckBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.chkLocking = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbMerge = new Velreto.Client.Common.CustomComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cblNA = new Velreto.Client.Common.CheckBoxList();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb90DayARD = new Velreto.Client.Common.CustomComboBox();
            this.cmb60DayARD = new Velreto.Client.Common.CustomComboBox();
            this.cmb30DayARD = new Velreto.Client.Common.CustomComboBox();
            this.cmb14DayARD = new Velreto.Client.Common.CustomComboBox();
            this.cmb5DayARD = new Velreto.Client.Common.CustomComboBox();
            this.cmbQuarterlyARD = new Velreto.Client.Common.CustomComboBox();
            this.cmbAnnualARD = new Velreto.Client.Common.CustomComboBox();
            this.cmbAdmissionARD = new Velreto.Client.Common.CustomComboBox();
            this.chkABAC = new System.Windows.Forms.CheckBox();
            this.chkRAPS = new System.Windows.Forms.CheckBox();
            this.cmb90Day = new Velreto.Client.Common.CustomComboBox();
            this.cmb60Day = new Velreto.Client.Common.CustomComboBox();
            this.cmb30Day = new Velreto.Client.Common.CustomComboBox();
            this.cmb14Day = new Velreto.Client.Common.CustomComboBox();
            this.cmb5Day = new Velreto.Client.Common.CustomComboBox();
            this.cmbQuarterly = new Velreto.Client.Common.CustomComboBox();
            this.cmbAnnual = new Velreto.Client.Common.CustomComboBox();
            this.cmbAdmission = new Velreto.Client.Common.CustomComboBox();
            this.lbl90Day = new System.Windows.Forms.Label();
            this.lbl60Day = new System.Windows.Forms.Label();
            this.lbl30Day = new System.Windows.Forms.Label();
            this.lbl14Day = new System.Windows.Forms.Label();
            this.lbl5Day = new System.Windows.Forms.Label();
            this.lblOBRAQuarterly = new System.Windows.Forms.Label();
            this.lblOBRAAnnual = new System.Windows.Forms.Label();
            this.lblOBRAAdmission = new System.Windows.Forms.Label();
            this.txtFacilityCode = new System.Windows.Forms.TextBox();
            this.lblFacilityCode = new System.Windows.Forms.Label();
            this.cmbCMI = new Velreto.Client.Common.CustomComboBox();
            this.lblCMICalculation = new System.Windows.Forms.Label();
            this.cmbCopyPrevious = new Velreto.Client.Common.CustomComboBox();
            this.lblPreviousAssessment = new System.Windows.Forms.Label();
            this.txtContactPhoneExt = new System.Windows.Forms.TextBox();
            this.lblContactPhoneExt = new System.Windows.Forms.Label();
            this.txtContactPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblContactPhoneNumber = new System.Windows.Forms.Label();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.lblContactName = new System.Windows.Forms.Label();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.label11 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.label12 = new System.Windows.Forms.Label();
            this.chkMPAF = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(685, 529);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // chkCensusSchedule
            //
            this.chkCensusSchedule.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCensusSchedule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCensusSchedule.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.chkCensusSchedule.Location = new System.Drawing.Point(415, 344);
            this.chkCensusSchedule.Name = "chkCensusSchedule";
            this.chkCensusSchedule.Size = new System.Drawing.Size(22, 18);
            this.chkCensusSchedule.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(599, 529);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkLocking
            // 
            this.chkLocking.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkLocking.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLocking.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.chkLocking.Location = new System.Drawing.Point(415, 320);
            this.chkLocking.Name = "chkLocking";
            this.chkLocking.Size = new System.Drawing.Size(22, 18);
            this.chkLocking.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label9.Location = new System.Drawing.Point(489, 470);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(288, 43);
            this.label9.TabIndex = 58;
            this.label9.Text = "Note: OBRA/VELLABEX assessments on the MDS Schedule will be merged if their ARD dates " +
                "are separated by fewer days than indicated above.";
            // 
            // cmbMerge
            // 
            this.cmbMerge.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMerge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMerge.Location = new System.Drawing.Point(601, 440);
            this.cmbMerge.Name = "cmbMerge";
            this.cmbMerge.Size = new System.Drawing.Size(88, 21);
            this.cmbMerge.TabIndex = 29;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label8.Location = new System.Drawing.Point(489, 443);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 13);
            this.label8.TabIndex = 57;
            this.label8.Text = "OBRA/VELLABEX Merge";
            // 
            // cblNA
            // 
            this.cblNA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cblNA.AutoScroll = true;
            this.cblNA.BackColor = System.Drawing.SystemColors.Window;
            this.cblNA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cblNA.EnableInside = true;
            this.cblNA.HasChanged = false;
            this.cblNA.LabelSize = 3;
            this.cblNA.ListType = Velreto.Client.Common.CheckBoxListType.TriState;
            this.cblNA.Location = new System.Drawing.Point(205, 371);
            this.cblNA.Name = "cblNA";
            this.cblNA.Size = new System.Drawing.Size(231, 190);
            this.cblNA.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label7.Location = new System.Drawing.Point(134, 371);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 45;
            this.label7.Text = "Enable NA";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label5.Location = new System.Drawing.Point(489, 371);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(284, 59);
            this.label5.TabIndex = 56;
            this.label5.Text = "Note: The ARD on the MDS schedule  is calculated by subtracting the number of day" +
                "s specified in the ARD column from the date calculated using the number in the R" +
                "2B column.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label4.Location = new System.Drawing.Point(716, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "R2B";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label3.Location = new System.Drawing.Point(642, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "ARD";
            // 
            // cmb90DayARD
            // 
            this.cmb90DayARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb90DayARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb90DayARD.Location = new System.Drawing.Point(631, 344);
            this.cmb90DayARD.Name = "cmb90DayARD";
            this.cmb90DayARD.Size = new System.Drawing.Size(58, 21);
            this.cmb90DayARD.TabIndex = 27;
            // 
            // cmb60DayARD
            // 
            this.cmb60DayARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb60DayARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb60DayARD.Location = new System.Drawing.Point(631, 320);
            this.cmb60DayARD.Name = "cmb60DayARD";
            this.cmb60DayARD.Size = new System.Drawing.Size(58, 21);
            this.cmb60DayARD.TabIndex = 25;
            // 
            // cmb30DayARD
            // 
            this.cmb30DayARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb30DayARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb30DayARD.Location = new System.Drawing.Point(631, 296);
            this.cmb30DayARD.Name = "cmb30DayARD";
            this.cmb30DayARD.Size = new System.Drawing.Size(58, 21);
            this.cmb30DayARD.TabIndex = 23;
            // 
            // cmb14DayARD
            // 
            this.cmb14DayARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb14DayARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb14DayARD.Location = new System.Drawing.Point(631, 272);
            this.cmb14DayARD.Name = "cmb14DayARD";
            this.cmb14DayARD.Size = new System.Drawing.Size(58, 21);
            this.cmb14DayARD.TabIndex = 21;
            // 
            // cmb5DayARD
            // 
            this.cmb5DayARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb5DayARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb5DayARD.Location = new System.Drawing.Point(631, 248);
            this.cmb5DayARD.Name = "cmb5DayARD";
            this.cmb5DayARD.Size = new System.Drawing.Size(58, 21);
            this.cmb5DayARD.TabIndex = 19;
            // 
            // cmbQuarterlyARD
            // 
            this.cmbQuarterlyARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbQuarterlyARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuarterlyARD.Location = new System.Drawing.Point(631, 224);
            this.cmbQuarterlyARD.Name = "cmbQuarterlyARD";
            this.cmbQuarterlyARD.Size = new System.Drawing.Size(58, 21);
            this.cmbQuarterlyARD.TabIndex = 17;
            // 
            // cmbAnnualARD
            // 
            this.cmbAnnualARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAnnualARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnnualARD.Location = new System.Drawing.Point(631, 200);
            this.cmbAnnualARD.Name = "cmbAnnualARD";
            this.cmbAnnualARD.Size = new System.Drawing.Size(58, 21);
            this.cmbAnnualARD.TabIndex = 15;
            // 
            // cmbAdmissionARD
            // 
            this.cmbAdmissionARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAdmissionARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmissionARD.Location = new System.Drawing.Point(631, 176);
            this.cmbAdmissionARD.Name = "cmbAdmissionARD";
            this.cmbAdmissionARD.Size = new System.Drawing.Size(58, 21);
            this.cmbAdmissionARD.TabIndex = 13;
            // 
            // chkABAC
            // 
            this.chkABAC.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkABAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkABAC.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.chkABAC.Location = new System.Drawing.Point(414, 272);
            this.chkABAC.Name = "chkABAC";
            this.chkABAC.Size = new System.Drawing.Size(22, 18);
            this.chkABAC.TabIndex = 8;
            // 
            // chkRAPS
            // 
            this.chkRAPS.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRAPS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRAPS.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.chkRAPS.Location = new System.Drawing.Point(414, 248);
            this.chkRAPS.Name = "chkRAPS";
            this.chkRAPS.Size = new System.Drawing.Size(22, 18);
            this.chkRAPS.TabIndex = 7;
            // 
            // cmb90Day
            // 
            this.cmb90Day.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb90Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb90Day.Location = new System.Drawing.Point(707, 344);
            this.cmb90Day.Name = "cmb90Day";
            this.cmb90Day.Size = new System.Drawing.Size(58, 21);
            this.cmb90Day.TabIndex = 28;
            // 
            // cmb60Day
            // 
            this.cmb60Day.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb60Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb60Day.Location = new System.Drawing.Point(707, 320);
            this.cmb60Day.Name = "cmb60Day";
            this.cmb60Day.Size = new System.Drawing.Size(58, 21);
            this.cmb60Day.TabIndex = 26;
            // 
            // cmb30Day
            // 
            this.cmb30Day.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb30Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb30Day.Location = new System.Drawing.Point(707, 296);
            this.cmb30Day.Name = "cmb30Day";
            this.cmb30Day.Size = new System.Drawing.Size(58, 21);
            this.cmb30Day.TabIndex = 24;
            // 
            // cmb14Day
            // 
            this.cmb14Day.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb14Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb14Day.Location = new System.Drawing.Point(707, 272);
            this.cmb14Day.Name = "cmb14Day";
            this.cmb14Day.Size = new System.Drawing.Size(58, 21);
            this.cmb14Day.TabIndex = 22;
            // 
            // cmb5Day
            // 
            this.cmb5Day.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb5Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb5Day.Location = new System.Drawing.Point(707, 248);
            this.cmb5Day.Name = "cmb5Day";
            this.cmb5Day.Size = new System.Drawing.Size(58, 21);
            this.cmb5Day.TabIndex = 20;
            // 
            // cmbQuarterly
            // 
            this.cmbQuarterly.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbQuarterly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuarterly.Location = new System.Drawing.Point(707, 224);
            this.cmbQuarterly.Name = "cmbQuarterly";
            this.cmbQuarterly.Size = new System.Drawing.Size(58, 21);
            this.cmbQuarterly.TabIndex = 18;
            // 
            // cmbAnnual
            // 
            this.cmbAnnual.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAnnual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnnual.Location = new System.Drawing.Point(707, 200);
            this.cmbAnnual.Name = "cmbAnnual";
            this.cmbAnnual.Size = new System.Drawing.Size(58, 21);
            this.cmbAnnual.TabIndex = 16;
            // 
            // cmbAdmission
            // 
            this.cmbAdmission.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAdmission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmission.Location = new System.Drawing.Point(707, 176);
            this.cmbAdmission.Name = "cmbAdmission";
            this.cmbAdmission.Size = new System.Drawing.Size(58, 21);
            this.cmbAdmission.TabIndex = 14;
            // 
            // lbl90Day
            // 
            this.lbl90Day.AutoSize = true;
            this.lbl90Day.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lbl90Day.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lbl90Day.Location = new System.Drawing.Point(489, 347);
            this.lbl90Day.Name = "lbl90Day";
            this.lbl90Day.Size = new System.Drawing.Size(75, 13);
            this.lbl90Day.TabIndex = 55;
            this.lbl90Day.Text = "90-Day VELLABEX";
            // 
            // lbl60Day
            // 
            this.lbl60Day.AutoSize = true;
            this.lbl60Day.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lbl60Day.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lbl60Day.Location = new System.Drawing.Point(489, 323);
            this.lbl60Day.Name = "lbl60Day";
            this.lbl60Day.Size = new System.Drawing.Size(75, 13);
            this.lbl60Day.TabIndex = 54;
            this.lbl60Day.Text = "60-Day VELLABEX";
            // 
            // lbl30Day
            // 
            this.lbl30Day.AutoSize = true;
            this.lbl30Day.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lbl30Day.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lbl30Day.Location = new System.Drawing.Point(489, 299);
            this.lbl30Day.Name = "lbl30Day";
            this.lbl30Day.Size = new System.Drawing.Size(75, 13);
            this.lbl30Day.TabIndex = 53;
            this.lbl30Day.Text = "30-Day VELLABEX";
            // 
            // lbl14Day
            // 
            this.lbl14Day.AutoSize = true;
            this.lbl14Day.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lbl14Day.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lbl14Day.Location = new System.Drawing.Point(489, 275);
            this.lbl14Day.Name = "lbl14Day";
            this.lbl14Day.Size = new System.Drawing.Size(75, 13);
            this.lbl14Day.TabIndex = 52;
            this.lbl14Day.Text = "14-Day VELLABEX";
            // 
            // lbl5Day
            // 
            this.lbl5Day.AutoSize = true;
            this.lbl5Day.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lbl5Day.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lbl5Day.Location = new System.Drawing.Point(489, 251);
            this.lbl5Day.Name = "lbl5Day";
            this.lbl5Day.Size = new System.Drawing.Size(68, 13);
            this.lbl5Day.TabIndex = 51;
            this.lbl5Day.Text = "5-Day VELLABEX";
            // 
            // lblOBRAQuarterly
            // 
            this.lblOBRAQuarterly.AutoSize = true;
            this.lblOBRAQuarterly.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOBRAQuarterly.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblOBRAQuarterly.Location = new System.Drawing.Point(489, 227);
            this.lblOBRAQuarterly.Name = "lblOBRAQuarterly";
            this.lblOBRAQuarterly.Size = new System.Drawing.Size(98, 13);
            this.lblOBRAQuarterly.TabIndex = 50;
            this.lblOBRAQuarterly.Text = "OBRA Quarterly";
            // 
            // lblOBRAAnnual
            // 
            this.lblOBRAAnnual.AutoSize = true;
            this.lblOBRAAnnual.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOBRAAnnual.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblOBRAAnnual.Location = new System.Drawing.Point(489, 203);
            this.lblOBRAAnnual.Name = "lblOBRAAnnual";
            this.lblOBRAAnnual.Size = new System.Drawing.Size(83, 13);
            this.lblOBRAAnnual.TabIndex = 49;
            this.lblOBRAAnnual.Text = "OBRA Annual";
            // 
            // lblOBRAAdmission
            // 
            this.lblOBRAAdmission.AutoSize = true;
            this.lblOBRAAdmission.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOBRAAdmission.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblOBRAAdmission.Location = new System.Drawing.Point(489, 179);
            this.lblOBRAAdmission.Name = "lblOBRAAdmission";
            this.lblOBRAAdmission.Size = new System.Drawing.Size(102, 13);
            this.lblOBRAAdmission.TabIndex = 46;
            this.lblOBRAAdmission.Text = "OBRA Admission";
            // 
            // txtFacilityCode
            // 
            this.txtFacilityCode.Location = new System.Drawing.Point(314, 60);
            this.txtFacilityCode.MaxLength = 16;
            this.txtFacilityCode.Name = "txtFacilityCode";
            this.txtFacilityCode.Size = new System.Drawing.Size(122, 20);
            this.txtFacilityCode.TabIndex = 1;
            // 
            // lblFacilityCode
            // 
            this.lblFacilityCode.AutoSize = true;
            this.lblFacilityCode.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFacilityCode.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblFacilityCode.Location = new System.Drawing.Point(134, 63);
            this.lblFacilityCode.Name = "lblFacilityCode";
            this.lblFacilityCode.Size = new System.Drawing.Size(98, 13);
            this.lblFacilityCode.TabIndex = 59;
            this.lblFacilityCode.Text = "Facility ID Code";
            // 
            // cmbCMI
            // 
            this.cmbCMI.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCMI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCMI.Location = new System.Drawing.Point(314, 86);
            this.cmbCMI.Name = "cmbCMI";
            this.cmbCMI.Size = new System.Drawing.Size(88, 21);
            this.cmbCMI.TabIndex = 3;
            // 
            // lblCMICalculation
            // 
            this.lblCMICalculation.AutoSize = true;
            this.lblCMICalculation.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblCMICalculation.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblCMICalculation.Location = new System.Drawing.Point(135, 89);
            this.lblCMICalculation.Name = "lblCMICalculation";
            this.lblCMICalculation.Size = new System.Drawing.Size(97, 13);
            this.lblCMICalculation.TabIndex = 60;
            this.lblCMICalculation.Text = "CMI Calculation";
            // 
            // cmbCopyPrevious
            // 
            this.cmbCopyPrevious.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCopyPrevious.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyPrevious.Location = new System.Drawing.Point(701, 60);
            this.cmbCopyPrevious.Name = "cmbCopyPrevious";
            this.cmbCopyPrevious.Size = new System.Drawing.Size(64, 21);
            this.cmbCopyPrevious.TabIndex = 2;
            // 
            // lblPreviousAssessment
            // 
            this.lblPreviousAssessment.AutoSize = true;
            this.lblPreviousAssessment.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblPreviousAssessment.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblPreviousAssessment.Location = new System.Drawing.Point(489, 63);
            this.lblPreviousAssessment.Name = "lblPreviousAssessment";
            this.lblPreviousAssessment.Size = new System.Drawing.Size(162, 13);
            this.lblPreviousAssessment.TabIndex = 61;
            this.lblPreviousAssessment.Text = "Copy Previous Assessment";
            // 
            // txtContactPhoneExt
            // 
            this.txtContactPhoneExt.Location = new System.Drawing.Point(314, 224);
            this.txtContactPhoneExt.MaxLength = 5;
            this.txtContactPhoneExt.Name = "txtContactPhoneExt";
            this.txtContactPhoneExt.Size = new System.Drawing.Size(122, 20);
            this.txtContactPhoneExt.TabIndex = 6;
            // 
            // lblContactPhoneExt
            // 
            this.lblContactPhoneExt.AutoSize = true;
            this.lblContactPhoneExt.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblContactPhoneExt.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblContactPhoneExt.Location = new System.Drawing.Point(134, 227);
            this.lblContactPhoneExt.Name = "lblContactPhoneExt";
            this.lblContactPhoneExt.Size = new System.Drawing.Size(161, 13);
            this.lblContactPhoneExt.TabIndex = 39;
            this.lblContactPhoneExt.Text = "Contact Phone Number Ext";
            // 
            // txtContactPhoneNumber
            // 
            this.txtContactPhoneNumber.Location = new System.Drawing.Point(314, 200);
            this.txtContactPhoneNumber.MaxLength = 10;
            this.txtContactPhoneNumber.Name = "txtContactPhoneNumber";
            this.txtContactPhoneNumber.Size = new System.Drawing.Size(122, 20);
            this.txtContactPhoneNumber.TabIndex = 5;
            // 
            // lblContactPhoneNumber
            // 
            this.lblContactPhoneNumber.AutoSize = true;
            this.lblContactPhoneNumber.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblContactPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblContactPhoneNumber.Location = new System.Drawing.Point(134, 203);
            this.lblContactPhoneNumber.Name = "lblContactPhoneNumber";
            this.lblContactPhoneNumber.Size = new System.Drawing.Size(139, 13);
            this.lblContactPhoneNumber.TabIndex = 38;
            this.lblContactPhoneNumber.Text = "Contact Phone Number";
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(314, 176);
            this.txtContactName.MaxLength = 30;
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(122, 20);
            this.txtContactName.TabIndex = 4;
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = true;
            this.lblContactName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblContactName.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblContactName.Location = new System.Drawing.Point(134, 179);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(88, 13);
            this.lblContactName.TabIndex = 37;
            this.lblContactName.Text = "Contact Name";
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
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormTitle.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblFormTitle.Location = new System.Drawing.Point(123, 8);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(222, 18);
            this.lblFormTitle.TabIndex = 32;
            this.lblFormTitle.Text = "Settings for MDS 2.0 / 3.0";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(123, 53);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(658, 1);
            this.ctlLine1.TabIndex = 34;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(123, 32);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(5, 3, 0, 0);
            this.label11.Size = new System.Drawing.Size(658, 22);
            this.label11.TabIndex = 33;
            this.label11.Text = "The following settings apply to both MDS 2.0 and 3.0:";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(123, 148);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(658, 1);
            this.ctlLine2.TabIndex = 36;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(123, 127);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(5, 3, 0, 0);
            this.label12.Size = new System.Drawing.Size(658, 22);
            this.label12.TabIndex = 35;
            this.label12.Text = "The following settings apply only to MDS 2.0:";
            // 
            // chkMPAF
            // 
            this.chkMPAF.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMPAF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMPAF.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.chkMPAF.Location = new System.Drawing.Point(414, 296);
            this.chkMPAF.Name = "chkMPAF";
            this.chkMPAF.Size = new System.Drawing.Size(22, 18);
            this.chkMPAF.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label1.Location = new System.Drawing.Point(134, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "Only Show RAPS When Required";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label2.Location = new System.Drawing.Point(135, 274);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(201, 13);
            this.label2.TabIndex = 64;
            this.label2.Text = "Only Show AB/AC When Required";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label6.Location = new System.Drawing.Point(135, 299);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 13);
            this.label6.TabIndex = 65;
            this.label6.Text = "Enable MPAF Form";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label10.Location = new System.Drawing.Point(135, 323);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 13);
            this.label10.TabIndex = 66;
            this.label10.Text = "Enable MDS Locking";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.label13.Location = new System.Drawing.Point(135, 346);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(256, 13);
            this.label13.TabIndex = 67;
            this.label13.Text = "Enable MDS Schedule From Census Activity";
            // 
            // PanelMDS
            // 
            this.AccessibleName = "MDS Administration";
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkMPAF);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ctlLine2);
            this.Controls.Add(this.chkCensusSchedule);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ctlLine1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.chkLocking);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbMerge);
            this.Controls.Add(this.cmbCopyPrevious);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblPreviousAssessment);
            this.Controls.Add(this.cblNA);
            this.Controls.Add(this.lblCMICalculation);
            this.Controls.Add(this.cmbCMI);
            this.Controls.Add(this.lblFacilityCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb90DayARD);
            this.Controls.Add(this.lblContactName);
            this.Controls.Add(this.cmb60DayARD);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.cmb30DayARD);
            this.Controls.Add(this.lblContactPhoneNumber);
            this.Controls.Add(this.cmb14DayARD);
            this.Controls.Add(this.txtContactPhoneNumber);
            this.Controls.Add(this.cmb5DayARD);
            this.Controls.Add(this.lblContactPhoneExt);
            this.Controls.Add(this.cmbQuarterlyARD);
            this.Controls.Add(this.txtContactPhoneExt);
            this.Controls.Add(this.cmbAnnualARD);
            this.Controls.Add(this.txtFacilityCode);
            this.Controls.Add(this.cmbAdmissionARD);
            this.Controls.Add(this.lblOBRAAdmission);
            this.Controls.Add(this.chkABAC);
            this.Controls.Add(this.lblOBRAAnnual);
            this.Controls.Add(this.chkRAPS);
            this.Controls.Add(this.lblOBRAQuarterly);
            this.Controls.Add(this.lbl5Day);
            this.Controls.Add(this.lbl14Day);
            this.Controls.Add(this.cmb90Day);
            this.Controls.Add(this.lbl30Day);
            this.Controls.Add(this.cmb60Day);
            this.Controls.Add(this.lbl60Day);
            this.Controls.Add(this.cmb30Day);
            this.Controls.Add(this.lbl90Day);
            this.Controls.Add(this.cmb14Day);
            this.Controls.Add(this.cmbAdmission);
            this.Controls.Add(this.cmb5Day);
            this.Controls.Add(this.cmbAnnual);
            this.Controls.Add(this.cmbQuarterly);
            this.Controls.Add(this.label7);
            this.Name = "PanelMDS";
            this.Size = new System.Drawing.Size(795, 573);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region methods
        public bool Initialize()
        {
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Administration", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                Visible = false;
                return false;
            }
            else
            {
                Visible = true;
            }

            m = new Velreto.Server.Maintenance();
            ds = m.GetFacilityAdmin_MDS(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //The checkboxlist for NA is dynamic enough it cannot be ready at the Designer. The primary reason to do it at this location is that CheckboxLists are slow and shouldn't be recreated if not necessary.
            if (cblNA.Count == 0)
            {
                this.cblNA.SuspendLayout();

                foreach (DataRow dr in ds.Tables["xMDSNA"].Rows)
                {
                    cblNA.AddItem(dr["Description"].ToString(), false, false, dr["xMDSNAID"].ToString(), "");
                }
                this.cblNA.ResumeLayout(false);
                this.cblNA.PerformLayout();
            }

            //the rest...
            ClearUI();
            PopulateUI();
            SetReadOnly(Controls, true);
            return true;
        }

        private void ClearUI()
        {
            txtFacilityCode.Text = string.Empty;
            txtContactName.Text = string.Empty;
            txtContactPhoneNumber.Text = string.Empty;
            txtContactPhoneExt.Text = string.Empty;

            chkRAPS.Checked = false;
            chkABAC.Checked = false;
            chkMPAF.Checked = false;
            chkLocking.Checked = false;
            chkCensusSchedule.Checked = false;

            cmbCopyPrevious.SelectedIndex = 0;
            cmbCMI.SelectedIndex = 0;
            cmbAdmission.SelectedIndex = 0;
            cmbAnnual.SelectedIndex = 0;
            cmbQuarterly.SelectedIndex = 0;
            cmb5Day.SelectedIndex = 0;
            cmb14Day.SelectedIndex = 0;
            cmb30Day.SelectedIndex = 0;
            cmb60Day.SelectedIndex = 0;
            cmb90Day.SelectedIndex = 0;

            //ARD
            cmbAdmissionARD.SelectedIndex = 0;
            cmbAnnualARD.SelectedIndex = 0;
            cmbQuarterlyARD.SelectedIndex = 0;
            cmb5DayARD.SelectedIndex = 0;
            cmb14DayARD.SelectedIndex = 0;
            cmb30DayARD.SelectedIndex = 0;
            cmb60DayARD.SelectedIndex = 0;
            cmb90DayARD.SelectedIndex = 0;
            cmbMerge.SelectedIndex = 0;

            cblNA.ClearChecked();

        }

        private void PopulateUI()
        {
            DataRow dr = ds.Tables["FacilityAttribute"].Rows[0];
            txtFacilityCode.Text = dr["MDSFacilityCode"].ToString();
            txtContactName.Text = dr["MDSContactName"].ToString();
            txtContactPhoneNumber.Text = dr["MDSContactPhoneNumber"].ToString();
            txtContactPhoneExt.Text = dr["MDSContactPhoneExt"].ToString();
            cmbCopyPrevious.SelectedValue = dr["MDSCopyPreviousAssessments"];
            cmbCMI.SelectedValue = dr["MDSCMICalculation"];
            cmbAdmission.SelectedValue = dr["MDSAdmission"];
            cmbAnnual.SelectedValue = dr["MDSAnnual"];
            cmbQuarterly.SelectedValue = dr["MDSQuarterly"];
            cmb5Day.SelectedValue = dr["MDS5Day"];
            cmb14Day.SelectedValue = dr["MDS14Day"];
            cmb30Day.SelectedValue = dr["MDS30Day"];
            cmb60Day.SelectedValue = dr["MDS60Day"];
            cmb90Day.SelectedValue = dr["MDS90Day"];

            //ARD
            cmbAdmissionARD.SelectedValue = dr["MDSAdmissionARD"];
            cmbAnnualARD.SelectedValue = dr["MDSAnnualARD"];
            cmbQuarterlyARD.SelectedValue = dr["MDSQuarterlyARD"];
            cmb5DayARD.SelectedValue = dr["MDS5DayARD"];
            cmb14DayARD.SelectedValue = dr["MDS14DayARD"];
            cmb30DayARD.SelectedValue = dr["MDS30DayARD"];
            cmb60DayARD.SelectedValue = dr["MDS60DayARD"];
            cmb90DayARD.SelectedValue = dr["MDS90DayARD"];
            cmbMerge.SelectedValue = dr["MDSMerge"];

            try
            {
                chkRAPS.Checked = ((int)dr["MDSShowRAPS"] == 1 ? true : false);
            }
            catch
            {
                chkRAPS.Checked = false;
            }

            try
            {
                chkABAC.Checked = ((int)dr["MDSShowABAC"] == 1 ? true : false);
            }
            catch
            {
                chkABAC.Checked = false;
            }

            try
            {
                chkMPAF.Checked = ((int)dr["MDSEnableMPAF"] == 1 ? true : false);
            }
            catch
            {
                chkMPAF.Checked = false;
            }

            try
            {
                chkLocking.Checked = ((int)dr["MDSEnableLocking"] == 1 ? true : false);
            }
            catch
            {
                chkLocking.Checked = false;
            }

            try
            {
                chkCensusSchedule.Checked = ((int)dr["MDSCensusSchedule"] == 1 ? true : false);
            }
            catch
            {
                chkCensusSchedule.Checked = false;
            }

            cblNA.SuspendLayout();
            foreach (DataRow r in ds.Tables["MDSNA"].Rows)
            {
                cblNA[Convert.ToInt32(r["xMDSNAID"])].Checked = ((int)r["Enable"] == 1 ? true : false);
            }
            cblNA.ResumeLayout(false);
            cblNA.PerformLayout();
        }

        private bool IsValid()
        {
            StringBuilder sbReq = new StringBuilder();
            StringBuilder sbARD = new StringBuilder();
            if (txtFacilityCode.Text.Trim().Length == 0)
            {
                sbReq.AppendLine("Facility ID Code Required");
            }
            if (cmbCopyPrevious.SelectedIndex <= 0)
            {
                sbReq.AppendLine("Copy Previous Assessments Required");
            }
            if (cmbCMI.SelectedIndex <= 0)
            {
                sbReq.AppendLine("CMI Calculation Required");
            }

            int iARDcnt = 0;
            if (txtContactName.Text.Trim().Length == 0)
            {
                sbARD.AppendLine("Contact Name Required");
                iARDcnt++;
            }
            if (txtContactPhoneNumber.Text.Trim().Length == 0)
            {
                sbARD.AppendLine("Contact Phone Number Required");
                iARDcnt++;
            }
            //R2B
            if (cmbAdmission.SelectedIndex <= 0)
            {
                sbARD.AppendLine("Admission R2B Required");
                iARDcnt++;
            }
            if (cmbAnnual.SelectedIndex <= 0)
            {
                sbARD.AppendLine("Annual R2B Required");
                iARDcnt++;
            }
            if (cmbQuarterly.SelectedIndex <= 0)
            {
                sbARD.AppendLine("Quarterly R2B Required");
                iARDcnt++;
            }
            if (cmb5Day.SelectedIndex <= 0)
            {
                sbARD.AppendLine("5-Day VELLABEX R2B Required");
                iARDcnt++;
            }
            if (cmb14Day.SelectedIndex <= 0)
            {
                sbARD.AppendLine("14-Day VELLABEX R2B Required");
                iARDcnt++;
            }
            if (cmb30Day.SelectedIndex <= 0)
            {
                sbARD.AppendLine("30-Day VELLABEX R2B Required");
                iARDcnt++;
            }
            if (cmb60Day.SelectedIndex <= 0)
            {
                sbARD.AppendLine("60-Day VELLABEX R2B Required");
                iARDcnt++;
            }
            if (cmb90Day.SelectedIndex <= 0)
            {
                sbARD.AppendLine("90-Day VELLABEX R2B Required");
                iARDcnt++;
            }
            //ARD
            if (cmbAdmissionARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("Admission ARD Required");
                iARDcnt++;
            }
            if (cmbAnnualARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("Annual ARD Required");
                iARDcnt++;
            }
            if (cmbQuarterlyARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("Quarterly ARD Required");
                iARDcnt++;
            }
            if (cmb5DayARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("5-Day VELLABEX ARD Required");
                iARDcnt++;
            }
            if (cmb14DayARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("14-Day VELLABEX ARD Required");
                iARDcnt++;
            }
            if (cmb30DayARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("30-Day VELLABEX ARD Required");
                iARDcnt++;
            }
            if (cmb60DayARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("60-Day VELLABEX ARD Required");
                iARDcnt++;
            }
            if (cmb90DayARD.SelectedIndex <= 0)
            {
                sbARD.AppendLine("90-Day VELLABEX ARD Required");
                iARDcnt++;
            }
            if (cmbMerge.SelectedIndex <= 0)
            {
                sbARD.AppendLine("OBRA/VELLABEX Merge Required");
                iARDcnt++;
            }
            if (iARDcnt > 0 && iARDcnt < 19)
            {
                sbReq.Append(sbARD.ToString());
            }

            if (sbReq.Length > 0)
            {
                MessageBox.Show(sbReq.ToString());
            }
            return (sbReq.Length == 0);
        }

        private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
        {
            foreach (Control ctl in coll)
            {
                if (ctl is TextBox)
                {
                    ((TextBox)ctl).ReadOnly = bFlag;
                    ((TextBox)ctl).TabStop = !bFlag;
                }
                if (ctl is CustomComboBox)
                {
                    ((CustomComboBox)ctl).Enabled = !bFlag;
                }
                if (ctl is DateTimePickerCustom)
                {
                    ((DateTimePickerCustom)ctl).SetReadOnly(bFlag);
                    ctl.TabStop = !bFlag;
                }
                if (ctl is Button)
                {
                    if (((Button)ctl).Name == "btnSave" || ((Button)ctl).Name == "btnCancel")
                    {
                        ctl.Enabled = !bFlag;
                    }
                    else
                    {
                        ((Button)ctl).Enabled = bFlag;
                    }
                }
                if (ctl is CheckBox)
                {
                    ctl.Enabled = !bFlag;
                }
                if (ctl is CheckBoxList)
                {
                    ((CheckBoxList)ctl).EnableInside = !bFlag;
                    ((CheckBoxList)ctl).TabStop = !bFlag;
                }
                SetReadOnly(ctl.Controls, bFlag);
            }
            editmode = !bFlag;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetReadOnly(Controls, false);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                DataRow dr = ds.Tables["FacilityAttribute"].Rows[0];
                dr["MDSFacilityCode"] = txtFacilityCode.Text;
                dr["MDSContactName"] = txtContactName.Text;
                dr["MDSContactPhoneNumber"] = txtContactPhoneNumber.Text;
                dr["MDSContactPhoneExt"] = txtContactPhoneExt.Text;
                dr["MDSCopyPreviousAssessments"] = cmbCopyPrevious.SelectedValue;
                dr["MDSCMICalculation"] = cmbCMI.SelectedValue;
                dr["MDSAdmission"] = cmbAdmission.SelectedValue;
                dr["MDSAnnual"] = cmbAnnual.SelectedValue;
                dr["MDSQuarterly"] = cmbQuarterly.SelectedValue;
                dr["MDS5Day"] = cmb5Day.SelectedValue;
                dr["MDS14Day"] = cmb14Day.SelectedValue;
                dr["MDS30Day"] = cmb30Day.SelectedValue;
                dr["MDS60Day"] = cmb60Day.SelectedValue;
                dr["MDS90Day"] = cmb90Day.SelectedValue;
                dr["MDSMerge"] = cmbMerge.SelectedValue;

                //ARD
                dr["MDSAdmissionARD"] = cmbAdmissionARD.SelectedValue;
                dr["MDSAnnualARD"] = cmbAnnualARD.SelectedValue;
                dr["MDSQuarterlyARD"] = cmbQuarterlyARD.SelectedValue;
                dr["MDS5DayARD"] = cmb5DayARD.SelectedValue;
                dr["MDS14DayARD"] = cmb14DayARD.SelectedValue;
                dr["MDS30DayARD"] = cmb30DayARD.SelectedValue;
                dr["MDS60DayARD"] = cmb60DayARD.SelectedValue;
                dr["MDS90DayARD"] = cmb90DayARD.SelectedValue;

                dr["MDSShowRAPS"] = (chkRAPS.Checked == true ? 1 : 0);
                dr["MDSShowABAC"] = (chkABAC.Checked == true ? 1 : 0);
                dr["MDSEnableMPAF"] = (chkMPAF.Checked == true ? 1 : 0);
                dr["MDSEnableLocking"] = (chkLocking.Checked == true ? 1 : 0);
                dr["MDSCensusSchedule"] = (chkCensusSchedule.Checked == true ? 1 : 0);

                //Rectify the checkbox list where the list item(s) may not currently reside in the datatable.
                ds.Tables["MDSNA"].PrimaryKey = new DataColumn[1] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };
                foreach (DataRow r in ds.Tables["xMDSNA"].Rows)
                {
                    DataRow row = ds.Tables["MDSNA"].Rows.Find(r["xMDSNAID"]);
                    try
                    {
                        row["Enable"] = (cblNA[Convert.ToInt32(r["xMDSNAID"])].Checked == true ? 1 : 0);
                    }
                    catch
                    {
                        DataRow newRow;
                        newRow = ds.Tables["MDSNA"].NewRow();
                        newRow["xMDSNAID"] = r["xMDSNAID"];
                        newRow["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                        newRow["Enable"] = (cblNA[Convert.ToInt32(r["xMDSNAID"])].Checked == true ? 1 : 0);
                        ds.Tables["MDSNA"].Rows.Add(newRow);
                    }
                }
                m = new Velreto.Server.Maintenance();
                if (m.SetFacilityAdmin_MDS(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) > 0)
                {
                    Initialize();
                }
                else
                {
                    MessageBox.Show("There was a problem saving your changes.", "Error: MDS Admin");
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (editmode)
            {
                if (DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;

                Initialize();
            }

        }
        #endregion
        #region Server instance
        private Velreto.Server.Maintenance m;
        #endregion

        #region Variables
        private bool editmode = false;
        DataSet ds;
        #endregion
        #region Declarations
        private System.ComponentModel.Container components = null;
        private VelretoButton btnEdit;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        private Label lblContactName;
        private TextBox txtContactName;
        private Label lblContactPhoneNumber;
        private TextBox txtContactPhoneNumber;
        private Label lblContactPhoneExt;
        private TextBox txtContactPhoneExt;
        private Label lblPreviousAssessment;
        private Label lblCMICalculation;
        private CustomComboBox cmbCMI;
        private CustomComboBox cmbCopyPrevious;
        private Label lblFacilityCode;
        private TextBox txtFacilityCode;
        private Label lblOBRAAdmission;
        private Label lblOBRAAnnual;
        private Label lblOBRAQuarterly;
        private Label lbl5Day;
        private Label lbl14Day;
        private Label lbl30Day;
        private Label lbl60Day;
        private Label lbl90Day;
        private CustomComboBox cmbAdmission;
        private CustomComboBox cmbAnnual;
        private CustomComboBox cmbQuarterly;
        private CustomComboBox cmb5Day;
        private CustomComboBox cmb14Day;
        private CustomComboBox cmb30Day;
        private CustomComboBox cmb60Day;
        private CustomComboBox cmb90Day;
        private CheckBox chkRAPS;
        private CheckBox chkABAC;
        private Label label3;
        private Label label4;
        private Label label5;
        private CustomComboBox cmb60DayARD;
        private CustomComboBox cmb30DayARD;
        private CustomComboBox cmb14DayARD;
        private CustomComboBox cmb5DayARD;
        private CustomComboBox cmbQuarterlyARD;
        private CustomComboBox cmbAnnualARD;
        private CustomComboBox cmbAdmissionARD;
        private CustomComboBox cmb90DayARD;
        private Label label7;
        private CheckBoxList cblNA;
        private Label label8;
        private CustomComboBox cmbMerge;
        private Label label9;
        private CheckBox chkLocking;
        private CheckBox chkCensusSchedule;
        #endregion
        #region Labels
        private Label lblFormTitle;
        private ctlLine ctlLine1;
        private Label label11;
        private ctlLine ctlLine2;
        private Label label12;

        private CheckBox chkMPAF;
        private Label label1;
        private Label label2;
        private Label label6;
        private Label label10;
        private Label label13;
        #endregion

    }
}
