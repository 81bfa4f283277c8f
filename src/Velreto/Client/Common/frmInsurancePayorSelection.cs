/*
 * Wraps a CtrlInsurancePayorSelection control in a fixed-size dialog with no control box. Most
 * public properties pass straight through to that control. The master and payor id and text are
 * kept in this form's own fields, which are filled when the control raises InsuranceSelect.
 * Callers should call Initialize with a facility before showing the form, and may set SelectedID
 * first to have that entry preselected. The control's select and cancel events set DialogResult,
 * which ends a modal ShowDialog with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Report;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Dialog for selecting an insurance payor.
    /// </summary>
    public class frmInsurancePayorSelection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.Container components = null;
        #region Properties and Variables
        private Velreto.Client.Report.CtrlInsurancePayorSelection CtrlInsurancePayorSelection1;
        /// <summary>
        /// Int32.MinValue means no selection; OnShown tests for it, and InsuranceSelect replaces it
        /// with the chosen payor id.
        /// </summary>
        private int mintSelectedID = Int32.MinValue;
        private int mintMasterID = Int32.MinValue;
        private string mstrMasterText = "";
        private string mstrPayorText = "";
        /// <summary>
        /// No list is stored here, so getting and setting both go to the inner control's property.
        /// </summary>
        public List<int> SelectedInsuranceIDs
        {
            get { return CtrlInsurancePayorSelection1.SelectedInsuranceIDs; }
            set { CtrlInsurancePayorSelection1.SelectedInsuranceIDs = value; }
        }
        /// <summary>
        /// Set before showing to preselect an entry; after an OK result it holds the PayorID from
        /// the selection event.
        /// </summary>
        public int SelectedID
        {
            get { return mintSelectedID; }
            set { mintSelectedID = value; }
        }
        /// <summary>
        /// Reads the first of the control's SelectedNames and returns an empty string when that
        /// list is empty; it is separate from PayorText, which comes from the selection event.
        /// </summary>
        public string SelectedName
        {
            get
            {
                if (CtrlInsurancePayorSelection1.SelectedNames.Count > 0)
                    return CtrlInsurancePayorSelection1.SelectedNames[0];
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Stays Int32.MinValue until an InsuranceSelect event arrives.
        /// </summary>
        public int MasterID
        {
            get { return mintMasterID; }
            set { mintMasterID = value; }
        }
        public string MasterText
        {
            get { return mstrMasterText; }
            set { mstrMasterText = value; }
        }
        public string PayorText
        {
            get { return mstrPayorText; }
            set { mstrPayorText = value; }
        }
        public Int32 FacilityID
        {
            get { return CtrlInsurancePayorSelection1.FacilityID; }
            set { CtrlInsurancePayorSelection1.FacilityID = value; }
        }

        public List<int> AllowedInsuranceIDSelections
        {
            get { return CtrlInsurancePayorSelection1.AllowedInsuranceIDSelections; }
            set { CtrlInsurancePayorSelection1.AllowedInsuranceIDSelections = value; }
        }
        public Boolean AllowInsuranceSelection
        {
            get { return CtrlInsurancePayorSelection1.AllowInsuranceSelection; }
            set { CtrlInsurancePayorSelection1.AllowInsuranceSelection = value; }
        }
        public Boolean AllowPayorSelection
        {
            get { return CtrlInsurancePayorSelection1.AllowPayorSelection; }
            set { CtrlInsurancePayorSelection1.AllowPayorSelection = value; }
        }
        public Boolean AllowPlanSelection
        {
            get { return CtrlInsurancePayorSelection1.AllowPlanSelection; }
            set { CtrlInsurancePayorSelection1.AllowPlanSelection = value; }
        }
        public Boolean AllowSubPlanSelection
        {
            get { return CtrlInsurancePayorSelection1.AllowSubPlanSelection; }
            set { CtrlInsurancePayorSelection1.AllowSubPlanSelection = value; }
        }
        public Boolean RequirePayorSelection
        {
            get { return CtrlInsurancePayorSelection1.RequirePayorSelection; }
            set { CtrlInsurancePayorSelection1.RequirePayorSelection = value; }
        }
        public Boolean ShowListPrice
        {
            get { return CtrlInsurancePayorSelection1.ShowListPrice; }
            set { CtrlInsurancePayorSelection1.ShowListPrice = value; }
        }
        #endregion
        public frmInsurancePayorSelection()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The handlers are attached after InitializeComponent because the control instance is
            // created there.
            CtrlInsurancePayorSelection1.CancelClick += new EventHandler(CtrlInsurancePayorSelection1_CancelClick);
            CtrlInsurancePayorSelection1.InsuranceSelect += new CtrlInsurancePayorSelection.InsuranceDetailEventHandler(CtrlInsurancePayorSelection1_InsuranceSelect);
        }

        /// <summary>
        /// FacilityID is assigned before the control's Initialize runs, so the control works with
        /// that facility; call this before ShowDialog.
        /// </summary>
        public void Initialize(Int32 pFacilityID)
        {
            CtrlInsurancePayorSelection1.FacilityID = pFacilityID;
            CtrlInsurancePayorSelection1.Initialize();
        }

        private void CtrlInsurancePayorSelection1_InsuranceSelect(object sender, InsuranceDetailArgs e)
        {
            // The event data is copied before DialogResult is set, because setting DialogResult on
            // a modal form closes it. Callers read these properties after ShowDialog returns OK.
            mintMasterID = e.MasterID;
            mstrMasterText = e.MasterText;
            mintSelectedID = e.PayorID;
            mstrPayorText = e.PayorName;
            this.DialogResult = DialogResult.OK;
        }

        private void CtrlInsurancePayorSelection1_CancelClick(object sender, EventArgs e)
        {
            // Cancel leaves every field unchanged, so SelectedID still holds whatever the caller
            // set beforehand.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Preselection waits until the form is first shown, so a SelectedID set after construction
        /// still takes effect; when it is still Int32.MinValue, nothing is selected.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (mintSelectedID != Int32.MinValue)
            {
                CtrlInsurancePayorSelection1.SelectID(mintSelectedID);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsurancePayorSelection));
            this.CtrlInsurancePayorSelection1 = new Velreto.Client.Report.CtrlInsurancePayorSelection();
            this.SuspendLayout();
            // 
            // CtrlInsurancePayorSelection1
            // 
            this.CtrlInsurancePayorSelection1.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("CtrlInsurancePayorSelection1.AllowedInsuranceIDSelections")));
            this.CtrlInsurancePayorSelection1.AllowInsuranceSelection = false;
            this.CtrlInsurancePayorSelection1.AllowMultiSelect = false;
            this.CtrlInsurancePayorSelection1.BackColor = System.Drawing.SystemColors.Window;
            this.CtrlInsurancePayorSelection1.FacilityID = int.MinValue;
            this.CtrlInsurancePayorSelection1.Location = new System.Drawing.Point(12, 12);
            this.CtrlInsurancePayorSelection1.MasterID = 0;
            this.CtrlInsurancePayorSelection1.MasterName = "\"\"";
            this.CtrlInsurancePayorSelection1.Name = "CtrlInsurancePayorSelection1";
            this.CtrlInsurancePayorSelection1.PayorID = 0;
            this.CtrlInsurancePayorSelection1.RequirePayorSelection = false;
            this.CtrlInsurancePayorSelection1.SelectedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("CtrlInsurancePayorSelection1.SelectedInsuranceIDs")));
            this.CtrlInsurancePayorSelection1.Size = new System.Drawing.Size(660, 510);
            this.CtrlInsurancePayorSelection1.TabIndex = 0;
            // 
            // frmInsurancePayorSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(684, 554);
            this.ControlBox = false;
            this.Controls.Add(this.CtrlInsurancePayorSelection1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(690, 560);
            this.Name = "frmInsurancePayorSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Insurance/Payor Selection";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
