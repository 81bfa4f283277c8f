/*
 * Wraps one ctlInsuranceSelection control in a dialog. Nearly every property forwards straight to
 * the control, and the control's InsuranceSelect and CancelClick events become the dialog's OK and
 * Cancel results. Callers set properties, call Initialize with a facility, then show the form. An
 * ID put in SelectedID beforehand is selected in OnShown, and after OK it holds the ID the control
 * reported.
 */
using System;
using Velreto.Server;
using Velreto.Client;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Velreto.Client.Common
{
    public partial class frmInsuranceSelection : Form
    {
        /// <summary>
        /// int.MinValue means nothing to preselect. When set before the form is shown, OnShown
        /// selects it. InsuranceSelect overwrites it.
        /// </summary>
        private int mintSelectedID = int.MinValue;
        
        #region Properties
        /// <summary>
        /// The form keeps no list of its own, so reads and writes act directly on the control's
        /// list.
        /// </summary>
        public List<int> SelectedInsuranceIDs 
        {
            get { return ctlInsuranceSelection1.SelectedInsuranceIDs; }
            set { ctlInsuranceSelection1.SelectedInsuranceIDs = value; }
        }

        /// <summary>
        /// Only OnShown reads this for preselection, so setting it after the form is shown selects
        /// nothing in the control.
        /// </summary>
        public int SelectedID 
        {
            get { return mintSelectedID; }
            set { mintSelectedID = value; }
        }

        /// <summary>
        /// Name of the first selected ID, or an empty string when the control holds none.
        /// </summary>
        public string SelectedName
        {
            get
            {
                if (ctlInsuranceSelection1.SelectedInsuranceIDs.Count > 0)
                {
                    // Only the first ID is named. With IDs [7, 12] the result is the name of 7,
                    // looked up through the static SelectedName on the control's type.
                    return ctlInsuranceSelection.SelectedName(ctlInsuranceSelection1.SelectedInsuranceIDs[0]);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Initialize also writes this property on the control, so its argument replaces any value
        /// set here earlier.
        /// </summary>
        public int FacilityID
        {
            get { return ctlInsuranceSelection1.FacilityID; }
            set { ctlInsuranceSelection1.FacilityID = value; }
        }

        /// <summary>
        /// This list and the ID lists and flags below are stored only on the control; the form
        /// reads none of them itself.
        /// </summary>
        public List<int> AllowedInsuranceIDSelections
        {
            get { return ctlInsuranceSelection1.AllowedInsuranceIDSelections; }
            set { ctlInsuranceSelection1.AllowedInsuranceIDSelections = value; }
        }

        public List<int> RestrictedInsuranceIDSelections
        {
            get { return ctlInsuranceSelection1.RestrictedInsuranceIDSelections; }
            set { ctlInsuranceSelection1.RestrictedInsuranceIDSelections = value; }
        }

        public List<int> VisibleInsuranceIDs
        {
            get { return ctlInsuranceSelection1.VisibleInsuranceIDs; }
            set { ctlInsuranceSelection1.VisibleInsuranceIDs = value; }
        }

        public List<int> RemovedInsuranceIDs
        {
            get { return ctlInsuranceSelection1.RemovedInsuranceIDs; }
            set { ctlInsuranceSelection1.RemovedInsuranceIDs = value; }
        }

        public bool AllowInsuranceSelection
        {
            get { return ctlInsuranceSelection1.AllowInsuranceSelection; }
            set { ctlInsuranceSelection1.AllowInsuranceSelection = value; }
        }

        public bool AllowPayorSelection
        {
            get { return ctlInsuranceSelection1.AllowPayorSelection; }
            set { ctlInsuranceSelection1.AllowPayorSelection = value; }
        }

        public bool AllowPlanSelection
        {
            get { return ctlInsuranceSelection1.AllowPlanSelection; }
            set { ctlInsuranceSelection1.AllowPlanSelection = value; }
        }

        public bool AllowSubPlanSelection
        {
            get { return ctlInsuranceSelection1.AllowSubPlanSelection; }
            set { ctlInsuranceSelection1.AllowSubPlanSelection = value; }
        }

        public bool ForceSubplansVisible
        {
            get { return ctlInsuranceSelection1.ForceSubplansVisible; }
            set { ctlInsuranceSelection1.ForceSubplansVisible = value; }
        }
        #endregion
        
        #region Constructor
        public frmInsuranceSelection()
        {
            InitializeComponent();

            // Both handlers set DialogResult, which closes the form when it is shown modally.
            ctlInsuranceSelection1.CancelClick += new EventHandler(ctlInsuranceSelection1_CancelClick);
            ctlInsuranceSelection1.InsuranceSelect += new IntegerValueEventHandler(ctlInsuranceSelection1_InsuranceSelect);
        }
        #endregion 

        #region Methods
        /// <summary>
        /// The facility must be set before the control initializes, which reads it.
        /// </summary>
        public void Initialize(int pFacilityID)
        {
            // The facility is written before Initialize is called on the control, which reads it.
            ctlInsuranceSelection1.FacilityID = pFacilityID;
            ctlInsuranceSelection1.Initialize();
        }
        #endregion

        #region Events
        /// <summary>
        /// SelectedID takes the ID carried by the event, not SelectedInsuranceIDs.
        /// </summary>
        private void ctlInsuranceSelection1_InsuranceSelect(object sender, IntegerValueEventArgs e)
        {
            // This overwrites any preselected ID, so after OK the property reflects the user's
            // choice, not the caller's starting value.
            mintSelectedID = e.Value;
            DialogResult = DialogResult.OK;
        }

        private void ctlInsuranceSelection1_CancelClick(object sender, EventArgs e)
        {
            // SelectedID is left as it was, so after Cancel it still holds any preselected value
            // or int.MinValue.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Preselection waits until the form is shown, after the control has been initialized and
        /// laid out.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The int.MinValue check skips preselection when no ID was set, leaving the control as
            // Initialize built it.
            if (mintSelectedID != int.MinValue)
            {
                ctlInsuranceSelection1.SelectID(mintSelectedID);
            }
        }
        #endregion

    }
}
