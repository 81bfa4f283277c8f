/*
 * Holds one chosen insurance ID and keeps a read-only box showing its name through ShowName, which
 * runs whenever InsuranceID or DefaultToAll is set. The selection settings and ID lists are only
 * stored here and are handed to a new frmInsuranceSelection on each button click, so they can be
 * changed at any time before that. A confirmed choice goes back through the InsuranceID setter,
 * which refreshes the name, and then InsuranceSelected is raised with the new ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Insurance records that screens hide from or show in a ctlInsuranceDisplay by ID through
    /// SetRecordVisible. PanelBedPricing hides the same record (7) under its own constant.
    /// </summary>
    public enum InsuranceRecord
    {
        PayorPayorProgram = 7
    }

    /// <summary>
    /// Shows the chosen insurance (payor / plan / sub-plan) by name, with a button that opens
    /// frmInsuranceSelection to choose another. The selection settings are handed on to that
    /// form. InsuranceID is int.MinValue while nothing is chosen; InsuranceSelected fires after
    /// a choice in the form.
    /// </summary>
    public class ctlInsuranceDisplay : UserControl
    {
        private TextBox txtInsurance;
        private Button btnSelect;

        /// <summary>
        /// int.MinValue means no choice. ShowName treats 0 the same way, and btnSelect_Click only
        /// preselects IDs above 0.
        /// </summary>
        private int mintInsuranceID = int.MinValue;
        private int mintFacilityID = int.MinValue;
        private bool mblnDefaultToAll;
        private bool mblnForceSubplansVisible;
        /// <summary>
        /// All three levels may be chosen unless a screen turns one off. The flags are copied to
        /// the form on every click.
        /// </summary>
        private bool mblnAllowPayorSelection = true;
        private bool mblnAllowPlanSelection = true;
        private bool mblnAllowSubPlanSelection = true;
        /// <summary>
        /// These three lists are created on first read by their properties, so the getters never
        /// return null. A setter may store null, which the next get replaces with an empty list.
        /// </summary>
        private List<int> mlstAllowedInsuranceIDSelections;
        private List<int> mlstRestrictedInsuranceIDSelections;
        private List<int> mlstRemovedInsuranceIDs;
        /// <summary>
        /// IDs made visible through SetRecordVisible. Unlike the other lists it has no property and
        /// is created with the control.
        /// </summary>
        private List<int> mlstVisibleInsuranceIDs = new List<int>();
        private DataTable mdtPayorsDeprecated;

        public event IntegerValueEventHandler InsuranceSelected;

        public ctlInsuranceDisplay()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Setting it shows the name of that insurance; int.MinValue shows "All" when DefaultToAll
        /// is set, otherwise nothing.
        /// </summary>
        [DefaultValue(int.MinValue)]
        public int InsuranceID
        {
            get { return mintInsuranceID; }
            set
            {
                mintInsuranceID = value;
                ShowName();
            }
        }

        [DefaultValue(int.MinValue)]
        public int FacilityID
        {
            get { return mintFacilityID; }
            set { mintFacilityID = value; }
        }

        public bool DefaultToAll
        {
            get { return mblnDefaultToAll; }
            set
            {
                mblnDefaultToAll = value;
                ShowName();
            }
        }

        public bool ForceSubplansVisible
        {
            get { return mblnForceSubplansVisible; }
            set { mblnForceSubplansVisible = value; }
        }

        [DefaultValue(true)]
        public bool AllowPayorSelection
        {
            get { return mblnAllowPayorSelection; }
            set { mblnAllowPayorSelection = value; }
        }

        [DefaultValue(true)]
        public bool AllowPlanSelection
        {
            get { return mblnAllowPlanSelection; }
            set { mblnAllowPlanSelection = value; }
        }

        [DefaultValue(true)]
        public bool AllowSubPlanSelection
        {
            get { return mblnAllowSubPlanSelection; }
            set { mblnAllowSubPlanSelection = value; }
        }

        [Browsable(false)]
        public List<int> AllowedInsuranceIDSelections
        {
            get { return mlstAllowedInsuranceIDSelections ?? (mlstAllowedInsuranceIDSelections = new List<int>()); }
            set { mlstAllowedInsuranceIDSelections = value; }
        }

        [Browsable(false)]
        public List<int> RestrictedInsuranceIDSelections
        {
            get { return mlstRestrictedInsuranceIDSelections ?? (mlstRestrictedInsuranceIDSelections = new List<int>()); }
            set { mlstRestrictedInsuranceIDSelections = value; }
        }

        [Browsable(false)]
        public List<int> RemovedInsuranceIDs
        {
            get { return mlstRemovedInsuranceIDs ?? (mlstRemovedInsuranceIDs = new List<int>()); }
            set { mlstRemovedInsuranceIDs = value; }
        }

        [Browsable(false)]
        public DataTable PayorsDeprecated
        {
            get { return mdtPayorsDeprecated; }
            set { mdtPayorsDeprecated = value; }
        }

        /// <summary>
        /// The name shown for the chosen insurance.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            // Reads and writes the text box directly. The next ShowName call, from setting
            // InsuranceID or DefaultToAll, replaces text set here.
            get { return txtInsurance.Text; }
            set { txtInsurance.Text = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows or hides one insurance record in the selection form.
        /// </summary>
        public void SetRecordVisible(int pInsuranceID, bool pVisible)
        {
            // Removing the ID from both lists first keeps it in at most one list and never twice
            // in either. For example, SetRecordVisible(7, false) followed by SetRecordVisible(7,
            // true) leaves 7 only in the visible list.
            RemovedInsuranceIDs.Remove(pInsuranceID);
            mlstVisibleInsuranceIDs.Remove(pInsuranceID);
            if (pVisible)
                mlstVisibleInsuranceIDs.Add(pInsuranceID);
            else
                RemovedInsuranceIDs.Add(pInsuranceID);
        }

        /// <summary>
        /// int.MinValue or 0 gives "All" or an empty box, depending on DefaultToAll. Any other ID
        /// is looked up by name through ctlInsuranceSelection, but only when the InsuranceSupport
        /// cache exists; otherwise the box keeps whatever text it had.
        /// </summary>
        private void ShowName()
        {
            if (mintInsuranceID == int.MinValue || mintInsuranceID == 0)
                txtInsurance.Text = mblnDefaultToAll ? "All" : string.Empty;
            else if (Cache.CheckCacheExists("InsuranceSupport"))
                txtInsurance.Text = ctlInsuranceSelection.SelectedName(mintInsuranceID);
        }

        /// <summary>
        /// All settings are assigned before Initialize, which receives the facility. The current ID
        /// is preselected only after Initialize and only when it is above 0, so int.MinValue and 0
        /// open the form with nothing chosen.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (frmInsuranceSelection frm = new frmInsuranceSelection())
            {
                frm.AllowedInsuranceIDSelections = AllowedInsuranceIDSelections;
                frm.RestrictedInsuranceIDSelections = RestrictedInsuranceIDSelections;
                frm.RemovedInsuranceIDs = RemovedInsuranceIDs;
                frm.VisibleInsuranceIDs = mlstVisibleInsuranceIDs;
                frm.AllowPayorSelection = mblnAllowPayorSelection;
                frm.AllowPlanSelection = mblnAllowPlanSelection;
                frm.AllowSubPlanSelection = mblnAllowSubPlanSelection;
                frm.ForceSubplansVisible = mblnForceSubplansVisible;
                frm.Initialize(mintFacilityID);
                if (mintInsuranceID > 0)
                    frm.SelectedID = mintInsuranceID;
                frm.StartPosition = FormStartPosition.CenterParent;
                // A choice counts only when the dialog returns OK and the form's SelectedID is not
                // int.MinValue. Passing the containing form as owner lets CenterParent centre the
                // dialog on it.
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK && frm.SelectedID != int.MinValue)
                {
                    // Set through the property so the new name is shown before InsuranceSelected
                    // handlers run.
                    InsuranceID = frm.SelectedID;
                    if (InsuranceSelected != null)
                        InsuranceSelected(this, new IntegerValueEventArgs(mintInsuranceID));
                }
            }
        }

        /// <summary>
        /// Keeps the button's Enabled in step with the control's, so a disabled control cannot open
        /// the selection form.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            btnSelect.Enabled = this.Enabled;
        }
        #endregion

        private void InitializeComponent()
        {
            this.txtInsurance = new TextBox();
            this.btnSelect = new Button();
            this.SuspendLayout();
            this.txtInsurance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtInsurance.BackColor = System.Drawing.SystemColors.Window;
            this.txtInsurance.Location = new System.Drawing.Point(0, 3);
            this.txtInsurance.Name = "txtInsurance";
            this.txtInsurance.ReadOnly = true;
            this.txtInsurance.Size = new System.Drawing.Size(345, 21);
            this.txtInsurance.TabStop = false;
            this.btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelect.Location = new System.Drawing.Point(350, 2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(30, 23);
            this.btnSelect.Text = "...";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.Controls.Add(this.txtInsurance);
            this.Controls.Add(this.btnSelect);
            this.Name = "ctlInsuranceDisplay";
            this.Size = new System.Drawing.Size(382, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
