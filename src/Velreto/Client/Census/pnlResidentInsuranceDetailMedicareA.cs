/*
 * Adds a coverage-start picker, a coinsurance-start picker, qualifying stay start and end pickers,
 * an active-care-end picker and a hospital combo to the inherited resident insurance panel. Each
 * picker is exposed as an overridden DateTime property that parses and formats the picker text,
 * and the hospital is exposed both by ID and by display name. Initialize binds the combo to a
 * filtered view of a cached DataSet, so it must run before HospitalID or HospitalLabel mean
 * anything. ValidationCheck derives missing dates from the base coverage begin date and then runs
 * the base validation, and leaving the coverage begin picker calls it too.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
    /// <summary>
    /// Relies on base members shown only by use here, such as dtpCoverageBegin, dtpCoverageEnd,
    /// CoverageStart, CoverageEnd, Cache, sContext and DATE_FORMAT; the designer code also moves,
    /// resizes and renumbers the tab order of inherited controls in pnlPolicy.
    /// </summary>
    public class pnlResidentInsuranceDetailMedicareA : ResidentInsuranceDetailBase
    {
        #region Constructors/Dispose
        public pnlResidentInsuranceDetailMedicareA()
        {
            // Creates this panel's controls and adds them to the inherited pnlPolicy; the property
            // accessors below assume these controls exist.
            InitializeComponent();

            // Wired here rather than in the designer block, so leaving the coverage begin date
            // marks the form changed and fills default dates.
            this.dtpCoverageBegin.Leave += new EventHandler(dtpCoverageBegin_Leave);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer components only on an explicit dispose, not from the finalizer.
            if( disposing && (components != null) )
                components.Dispose();

            base.Dispose( disposing );
        }
        #endregion Constructors/Dispose


        #region General Properties

        public override DateTime CoverageStartLegacy
        {
            get
            {
                // Empty text reads as DateTime.MinValue and unparseable text as DateTime.MaxValue,
                // so callers can tell a blank date from bad input. The setter maps MinValue back
                // to empty text, so a blank date survives a round trip.
                if (this.dtpcCoverageStart.Text.Length == 0)
                {
                    return DateTime.MinValue;
                }

                DateTime dt;
                if (DateTime.TryParse(this.dtpcCoverageStart.Text, out dt))
                {
                    return dt;
                }
                else
                {
                    return DateTime.MaxValue;
                }
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    // Writes with DATE_FORMAT but the getter reads back with DateTime.TryParse
                    // under the current culture, so a value survives the round trip only when that
                    // format parses in the current culture.
                    dtpcCoverageStart.Text = value.ToString(DATE_FORMAT);
                }
                else
                {
                    dtpcCoverageStart.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Follows the same text convention as CoverageStartLegacy: empty text gives MinValue,
        /// unparseable text gives MaxValue, and setting MinValue clears the picker.
        /// </summary>
        public override DateTime CoInsuranceStart
        {
            get
            {
                if (this.dtpcCoInsStartDate.Text.Length == 0)
                {
                    return DateTime.MinValue;
                }

                DateTime dt;
                if (DateTime.TryParse(this.dtpcCoInsStartDate.Text, out dt))
                {
                    return dt;
                }
                else
                {
                    return DateTime.MaxValue;
                }
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    dtpcCoInsStartDate.Text = value.ToString(DATE_FORMAT);
                }
                else
                {
                    dtpcCoInsStartDate.Text = String.Empty;
                }
            }
        }


        /// <summary>
        /// A partly typed date such as a lone month reads as DateTime.MaxValue here rather than
        /// throwing, so callers must check for both sentinels before using the date.
        /// </summary>
        public override DateTime QualifyingStayStart
        {
            get
            {
                if (this.dtpcQualifyingStartDate.Text.Length == 0)
                {
                    return DateTime.MinValue;
                }

                DateTime dt;
                if (DateTime.TryParse(this.dtpcQualifyingStartDate.Text, out dt))
                {
                    return dt;
                }
                else
                {
                    return DateTime.MaxValue;
                }
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    dtpcQualifyingStartDate.Text = value.ToString(DATE_FORMAT);
                }
                else
                {
                    dtpcQualifyingStartDate.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Same empty/invalid/MinValue convention as the other date properties, applied to the
        /// active care end picker.
        /// </summary>
        public override DateTime ActiveCareEnd
        {
            get
            {
                if (this.dtpcActiveCareEnd.Text.Length == 0)
                {
                    return DateTime.MinValue;
                }

                DateTime dt;
                if (DateTime.TryParse(this.dtpcActiveCareEnd.Text, out dt))
                {
                    return dt;
                }
                else
                {
                    return DateTime.MaxValue;
                }
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    dtpcActiveCareEnd.Text = value.ToString(DATE_FORMAT);
                }
                else
                {
                    dtpcActiveCareEnd.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Same convention again, for the qualifying stay end picker; nothing here checks it
        /// against QualifyingStayStart.
        /// </summary>
        public override DateTime QualifyingStayEnd
        {
            get
            {
                if (this.dtpcQualifyingEndDate.Text.Length == 0)
                {
                    return DateTime.MinValue;
                }

                DateTime dt;
                if (DateTime.TryParse(this.dtpcQualifyingEndDate.Text, out dt))
                {
                    return dt;
                }
                else
                {
                    return DateTime.MaxValue;
                }
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    dtpcQualifyingEndDate.Text = value.ToString(DATE_FORMAT);
                }
                else
                {
                    dtpcQualifyingEndDate.Text = String.Empty;
                }
            }
        }

        public override int HospitalID
        {
            get
            {
                // Int32.MinValue stands for "no hospital selected" both when reading and when
                // writing.
                if (this.cmbHospital.SelectedIndex > -1)
                {
                    // SelectedValue is the ExternalOrgUnitID column of the selected row only
                    // because Initialize sets ValueMember to it, so reading this before Initialize
                    // gives no meaningful ID.
                    return Convert.ToInt32(this.cmbHospital.SelectedValue);
                }

                return Int32.MinValue;
            }
            set
            {
                if (value != Int32.MinValue)
                {
                    // A value the list cannot select leaves the combo with no selection instead of
                    // raising an error.
                    try
                    {
                        // The combo looks up the row whose ExternalOrgUnitID equals value; an ID
                        // outside the filtered view, such as a hospital of another org unit,
                        // cannot be selected.
                        this.cmbHospital.SelectedValue = value;
                    }
                    catch
                    {
                        this.cmbHospital.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cmbHospital.SelectedIndex = -1;
                }
            }
        }

        public override string HospitalLabel
        {
            get
            {
                if (this.cmbHospital.SelectedIndex > -1)
                {
                    // In this DropDownList combo the text is the DisplayMember, the Name column of
                    // the selected row.
                    return this.cmbHospital.Text;
                }

                return String.Empty;
            }
            set
            {
                // If the text cannot be set, the selection is cleared instead of raising an error.
                try
                {
                    // Matching is by displayed name, not by ExternalOrgUnitID, so two hospitals
                    // with the same name cannot be told apart through this setter.
                    this.cmbHospital.Text = value;
                }
                catch
                {
                    this.cmbHospital.SelectedIndex = -1;
                }
            }
        }

        #endregion General Properties


        #region Event Methods
        public override void Initialize()
        {
            // The row filter below is built from sContext.OrgUnitID at this moment; with an org
            // unit of 12 it ends in "OrgUnitID = 12", so the list follows a change of org unit
            // only if Initialize runs again.
            base.Initialize();

            // Lists only hospitals for the current org unit whose xExternalOrgUnitID is 0 or 1,
            // sorted by name and excluding deleted rows. Throws if the "OrgUnitSupport" cache
            // entry is missing or is not a DataSet.
            this.cmbHospital.DataSource = new DataView(
                ((DataSet) Cache.GetCacheObject("OrgUnitSupport")).Tables["ExternalOrgUnit"],
                "(xExternalOrgUnitID = 0 OR xExternalOrgUnitID = 1) AND OrgUnitID = " + sContext.OrgUnitID.ToString(),
                "Name",
                DataViewRowState.CurrentRows);

            // Display and value members must match the column names in the bound table, or
            // HospitalID cannot find its value.
            this.cmbHospital.DisplayMember = "Name";
            this.cmbHospital.ValueMember = "ExternalOrgUnitID";

        }

        /// <summary>
        /// Fills default dates only when the coverage begin date is valid, and never overwrites a
        /// date that is already valid. Coverage end becomes start plus 99 days and coinsurance
        /// start becomes start plus 20 days; for a start of March 1 that gives June 8 and March 21.
        /// </summary>
        public override string ValidationCheck()
        {
            if (dtpCoverageBegin.CheckValidDate())
            {
                if (!dtpCoverageEnd.CheckValidDate())
                {
                    this.CoverageEnd = this.CoverageStart.AddDays(99);
                }

                // Each default is checked on its own, so a coinsurance start the user already
                // entered is kept even while coverage end is being filled in.
                if (!dtpcCoInsStartDate.CheckValidDate())
                {
                    this.CoInsuranceStart = this.CoverageStart.AddDays(20);
                }

                // Copies the coverage begin date into the second coverage start field when that
                // field is blank or invalid, so both hold the same date.
                if (!dtpcCoverageStart.CheckValidDate())
                {
                    this.CoverageStartLegacy = this.CoverageStart;
                }
            }

            // Runs after the defaults are filled, so the base validation sees those dates.
            return base.ValidationCheck();
        }
        #endregion Event Methods


        #region Event Handlers
        /// <summary>
        /// The base overload takes the picker to act on; both share this name, so the call resolves
        /// by argument count to the one-argument base method and does not recurse.
        /// </summary>
        private void btnCalcMedicare_Click(object sender, EventArgs e)
        {
            // Hands the coinsurance start picker to the shared calculation in the base class.
            btnCalcMedicare_Click(dtpcCoInsStartDate);
        }

        /// <summary>
        /// Forwards unchanged to the base; the DateChanged events of the coinsurance start,
        /// qualifying start, qualifying end and active care end pickers and the hospital
        /// SelectedIndexChanged event are wired to it in the designer code.
        /// </summary>
        protected override void FormDataChanged(object sender, EventArgs e)
        {
            base.FormDataChanged(sender, e);
        }

        private void btnHelpCoverageStart_Click(object sender, EventArgs e)
        {
            // Calls the parameterless base helper for the coverage start help button.
            btnHelpCoverageStart_Click();
        }

        protected void dtpCoverageBegin_Leave(object sender, EventArgs e)
        {
            // Marks the form changed first, then runs ValidationCheck; since that also runs the
            // base validation, leaving the picker triggers the base check as well as the defaults.
            this.FormDataChanged(sender, e);
            // The returned message is ignored here; the call is made for its side effect of
            // filling default dates when focus leaves the coverage begin picker.
            this.ValidationCheck();
        }
        #endregion Event Handlers

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCalcMedicare = new Velreto.Client.Common.VelretoButton();
            this.dtpcCoInsStartDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbHospital = new Velreto.Client.Common.CustomComboBox();
            this.dtpcQualifyingEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcQualifyingStartDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelpCoverageStart = new Velreto.Client.Common.VelretoButton();
            this.dtpcCoverageStart = new Velreto.Client.Common.DateTimePickerCustom();
            this.label25 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpcActiveCareEnd = new Velreto.Client.Common.DateTimePickerCustom();
            this.pnlPolicy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEditNotes
            // 
            this.btnEditNotes.Location = new System.Drawing.Point(506, 181);
            this.btnEditNotes.TabIndex = 14;
            // 
            // lblPayor
            // 
            this.lblPayor.TabIndex = 20;
            // 
            // lblPolicyDetails
            // 
            this.lblPolicyDetails.Location = new System.Drawing.Point(3, 5);
            this.lblPolicyDetails.TabIndex = 1;
            // 
            // ctlLine1
            // 
            this.ctlLine1.TabIndex = 18;
            // 
            // lblPayorHead
            // 
            this.lblPayorHead.TabIndex = 19;
            // 
            // lblPendingHead
            // 
            this.lblPendingHead.TabIndex = 25;
            // 
            // lblVerifiedHead
            // 
            this.lblVerifiedHead.TabIndex = 26;
            // 
            // btnOverride
            // 
            this.btnOverride.Location = new System.Drawing.Point(679, 36);
            // 
            // lblBeginHead
            // 
            this.lblBeginHead.TabIndex = 21;
            // 
            // lblEndHead
            // 
            this.lblEndHead.TabIndex = 22;
            // 
            // pnlPolicy
            // 
            this.pnlPolicy.Controls.Add(this.dtpcActiveCareEnd);
            this.pnlPolicy.Controls.Add(this.btnHelpCoverageStart);
            this.pnlPolicy.Controls.Add(this.dtpcCoverageStart);
            this.pnlPolicy.Controls.Add(this.label25);
            this.pnlPolicy.Controls.Add(this.ctlLine2);
            this.pnlPolicy.Controls.Add(this.label1);
            this.pnlPolicy.Controls.Add(this.cmbHospital);
            this.pnlPolicy.Controls.Add(this.dtpcQualifyingEndDate);
            this.pnlPolicy.Controls.Add(this.dtpcQualifyingStartDate);
            this.pnlPolicy.Controls.Add(this.label22);
            this.pnlPolicy.Controls.Add(this.btnCalcMedicare);
            this.pnlPolicy.Controls.Add(this.dtpcCoInsStartDate);
            this.pnlPolicy.Controls.Add(this.label11);
            this.pnlPolicy.Controls.Add(this.label2);
            this.pnlPolicy.Controls.Add(this.label21);
            this.pnlPolicy.Controls.Add(this.label23);
            this.pnlPolicy.Size = new System.Drawing.Size(770, 266);
            this.pnlPolicy.Controls.SetChildIndex(this.lblInformational, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.cboInformational, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label23, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label21, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label2, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnEditNotes, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblNotesHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblVerifiedHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPendingHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPayorHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblBeginHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblEndHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPolicyDetails, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.cboPending, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.cboVerified, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPayor, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpCoverageBegin, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpCoverageEnd, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPolicyHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.txtPolicyNumber, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnSave, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.txtNotes, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnOverride, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label11, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcCoInsStartDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnCalcMedicare, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label22, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcQualifyingStartDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcQualifyingEndDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.cmbHospital, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label1, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label25, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcCoverageStart, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnHelpCoverageStart, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcActiveCareEnd, 0);
            // 
            // lblPolicyHead
            // 
            this.lblPolicyHead.TabIndex = 27;
            // 
            // lblNotesHead
            // 
            this.lblNotesHead.Location = new System.Drawing.Point(3, 186);
            this.lblNotesHead.TabIndex = 33;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(6, 205);
            this.txtNotes.Size = new System.Drawing.Size(589, 58);
            this.txtNotes.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(687, 231);
            this.btnCancel.TabIndex = 17;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(601, 231);
            this.btnSave.TabIndex = 16;
            // 
            // btnCalcMedicare
            // 
            this.btnCalcMedicare.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCalcMedicare.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCalcMedicare.Icon = "calculator_20";
            this.btnCalcMedicare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalcMedicare.Location = new System.Drawing.Point(467, 74);
            this.btnCalcMedicare.Name = "btnCalcMedicare";
            this.btnCalcMedicare.ReadOnlyDisabled = false;
            this.btnCalcMedicare.Size = new System.Drawing.Size(32, 32);
            this.btnCalcMedicare.TabIndex = 9;
            this.btnCalcMedicare.Text = "98";
            this.btnCalcMedicare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalcMedicare.UseVisualStyleBackColor = false;
            this.btnCalcMedicare.Click += new System.EventHandler(this.btnCalcMedicare_Click);
            // 
            // dtpcCoInsStartDate
            // 
            this.dtpcCoInsStartDate.AccessibleName = "CoIns Start Date";
            this.dtpcCoInsStartDate.Location = new System.Drawing.Point(354, 82);
            this.dtpcCoInsStartDate.LowCalendar = 0;
            this.dtpcCoInsStartDate.MonthOnly = false;
            this.dtpcCoInsStartDate.Name = "dtpcCoInsStartDate";
            this.dtpcCoInsStartDate.Size = new System.Drawing.Size(109, 24);
            this.dtpcCoInsStartDate.TabIndex = 8;
            this.dtpcCoInsStartDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label11.Location = new System.Drawing.Point(351, 66);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Coinsurance Start";
            // 
            // cmbHospital
            // 
            this.cmbHospital.AccessibleName = "Qualifying Hospital";
            this.cmbHospital.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHospital.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHospital.Location = new System.Drawing.Point(231, 154);
            this.cmbHospital.Name = "cmbHospital";
            this.cmbHospital.Size = new System.Drawing.Size(208, 21);
            this.cmbHospital.TabIndex = 12;
            this.cmbHospital.SelectedIndexChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcQualifyingEndDate
            // 
            this.dtpcQualifyingEndDate.AccessibleName = "Qualifying End Date";
            this.dtpcQualifyingEndDate.Location = new System.Drawing.Point(129, 154);
            this.dtpcQualifyingEndDate.LowCalendar = 0;
            this.dtpcQualifyingEndDate.MonthOnly = false;
            this.dtpcQualifyingEndDate.Name = "dtpcQualifyingEndDate";
            this.dtpcQualifyingEndDate.Size = new System.Drawing.Size(95, 24);
            this.dtpcQualifyingEndDate.TabIndex = 11;
            this.dtpcQualifyingEndDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcQualifyingStartDate
            // 
            this.dtpcQualifyingStartDate.AccessibleName = "Qualifying Start Date";
            this.dtpcQualifyingStartDate.Location = new System.Drawing.Point(21, 154);
            this.dtpcQualifyingStartDate.LowCalendar = 0;
            this.dtpcQualifyingStartDate.MonthOnly = false;
            this.dtpcQualifyingStartDate.Name = "dtpcQualifyingStartDate";
            this.dtpcQualifyingStartDate.Size = new System.Drawing.Size(95, 24);
            this.dtpcQualifyingStartDate.TabIndex = 10;
            this.dtpcQualifyingStartDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label23.Location = new System.Drawing.Point(228, 138);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(113, 13);
            this.label23.TabIndex = 31;
            this.label23.Text = "Qualifying Hospital";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label22.Location = new System.Drawing.Point(126, 138);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 13);
            this.label22.TabIndex = 29;
            this.label22.Text = "Qualifying End";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label21.Location = new System.Drawing.Point(18, 138);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 13);
            this.label21.TabIndex = 28;
            this.label21.Text = "Qualifying Start";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(165, 127);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(601, 1);
            this.ctlLine2.TabIndex = 30;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label1.Location = new System.Drawing.Point(3, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Qualifying Stay Details";
            // 
            // btnHelpCoverageStart
            // 
            this.btnHelpCoverageStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelpCoverageStart.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnHelpCoverageStart.Icon = "help_24";
            this.btnHelpCoverageStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelpCoverageStart.Location = new System.Drawing.Point(309, 74);
            this.btnHelpCoverageStart.Name = "btnHelpCoverageStart";
            this.btnHelpCoverageStart.ReadOnlyDisabled = false;
            this.btnHelpCoverageStart.Size = new System.Drawing.Size(32, 32);
            this.btnHelpCoverageStart.TabIndex = 7;
            this.btnHelpCoverageStart.Text = "97";
            this.btnHelpCoverageStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHelpCoverageStart.UseVisualStyleBackColor = false;
            this.btnHelpCoverageStart.Click += new System.EventHandler(this.btnHelpCoverageStart_Click);
            // 
            // dtpcCoverageStart
            // 
            this.dtpcCoverageStart.AccessibleName = "Coverage Start Date";
            this.dtpcCoverageStart.Location = new System.Drawing.Point(213, 82);
            this.dtpcCoverageStart.LowCalendar = 0;
            this.dtpcCoverageStart.MonthOnly = false;
            this.dtpcCoverageStart.Name = "dtpcCoverageStart";
            this.dtpcCoverageStart.Size = new System.Drawing.Size(94, 24);
            this.dtpcCoverageStart.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label25.Location = new System.Drawing.Point(210, 66);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 13);
            this.label25.TabIndex = 23;
            this.label25.Text = "Coverage Start";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label2.Location = new System.Drawing.Point(446, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Active Care End";
            // 
            // dtpcActiveCareEnd
            // 
            this.dtpcActiveCareEnd.AccessibleName = "Qualifying Start Date";
            this.dtpcActiveCareEnd.Location = new System.Drawing.Point(449, 154);
            this.dtpcActiveCareEnd.LowCalendar = 0;
            this.dtpcActiveCareEnd.MonthOnly = false;
            this.dtpcActiveCareEnd.Name = "dtpcActiveCareEnd";
            this.dtpcActiveCareEnd.Size = new System.Drawing.Size(96, 24);
            this.dtpcActiveCareEnd.TabIndex = 13;
            this.dtpcActiveCareEnd.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // pnlResidentInsuranceDetailMedicareA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "pnlResidentInsuranceDetailMedicareA";
            this.Size = new System.Drawing.Size(770, 266);
            this.pnlPolicy.ResumeLayout(false);
            this.pnlPolicy.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        /// <summary>
        /// Controls created in InitializeComponent and placed on the inherited pnlPolicy; the five
        /// date pickers back the date properties above and cmbHospital backs HospitalID and
        /// HospitalLabel.
        /// </summary>
        private Common.VelretoButton btnCalcMedicare;
        private Velreto.Client.Common.DateTimePickerCustom dtpcCoInsStartDate;
        private System.Windows.Forms.Label label11;
        private Velreto.Client.Common.CustomComboBox cmbHospital;
        private Velreto.Client.Common.DateTimePickerCustom dtpcQualifyingEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcQualifyingStartDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// ctlLine2 and label1 are protected, unlike the other controls here, so subclasses can
        /// reach the divider and the qualifying stay heading.
        /// </summary>
        protected Velreto.Client.Common.ctlLine ctlLine2;
        protected System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnHelpCoverageStart;
        /// <summary>
        /// Backs CoverageStartLegacy and is filled from the base coverage begin date in
        /// ValidationCheck when blank or invalid; no DateChanged handler is wired to it.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom dtpcCoverageStart;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Backs ActiveCareEnd and sits at the end of the qualifying stay row beside the hospital
        /// combo.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom dtpcActiveCareEnd;
    }
}
