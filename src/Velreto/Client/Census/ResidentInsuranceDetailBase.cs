/*
 * Shows and edits one insurance policy for a resident: a payor label, three Yes/No status combos,
 * coverage begin and end dates, a policy number and notes. Initialize must run after construction
 * to load the cached contexts and bind the combos. After that, the properties turn control text
 * into sentinel values, mostly MinValue for empty and MaxValue for unparseable. Virtual
 * placeholder properties let derived controls add fields that ClearUI and ValidationCheck reach
 * through the same calls. The control saves nothing itself: its buttons raise events for the host,
 * edits to its own controls set HasFormDataChanged, and a Medicare day calculator fills the end
 * and coinsurance dates from a server lookup.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
    public class ResidentInsuranceDetailBase : UserControl
    {
        #region properties
        /// <summary>
        /// Format for every date this control writes into a picker or into a calculator message.
        /// </summary>
        protected const string DATE_FORMAT = "MM/dd/yyyy";
        protected SecurityContext sContext;
        protected ClientContext cContext;

        /// <summary>
        /// Reused across ValidationCheck calls; it is created on first use and emptied at the start
        /// of each run.
        /// </summary>
        protected StringBuilder msbValidationErrorMsg;

        /// <summary>
        /// int.MinValue marks an ID as unset; ClearUI restores this marker for MasterInsuranceID
        /// and PayorID but leaves InsuranceID as it is.
        /// </summary>
        protected int mintMasterInsuranceID = int.MinValue;
        protected int mintPayorID = int.MinValue;
        protected int mintInsuranceID = int.MinValue;
        /// <summary>
        /// Span ID sent with the server Medicare calculation; ClearUI resets it to 0, not
        /// int.MinValue.
        /// </summary>
        public int XSpanID;

        /// <summary>
        /// Set by FormDataChanged, which InitializeComponent wires to the text, selection and date
        /// change events; Initialize resets it after binding.
        /// </summary>
        protected bool mblnHasFormDataChanged = false;
        protected int mintSTVisits = int.MinValue;

        public bool HasFormDataChanged
        {
            get { return mblnHasFormDataChanged; }
            set { mblnHasFormDataChanged = value; }
        }

        public int MasterInsuranceID
        {
            get { return mintMasterInsuranceID; }
            set { mintMasterInsuranceID = value; }
        }

        public int PayorID
        {
            get { return mintPayorID; }
            set { mintPayorID = value; }
        }
        protected int mxMedicaidBillingTypeID;
        public int xMedicaidBillingTypeID
        {
            set { mxMedicaidBillingTypeID = value; }
            get { return mxMedicaidBillingTypeID; }
        }
        public int InsuranceID
        {
            get { return mintInsuranceID; }
            set { mintInsuranceID = value; }
        }
        public string InsuranceLabel
        {
            get { return lblPayor.Text; }
            set { lblPayor.Text = value; }
        }

        /// <summary>
        /// Returns the selected yes/no key (1 for Yes, 2 for No, as built in Initialize), or 0 when
        /// the list is empty or nothing is selected; the setter falls back to no selection if
        /// assigning the value throws.
        /// </summary>
        public int IsPending
        {
            get
            {
                if ((cboPending.Items.Count > 0) && (cboPending.SelectedIndex > -1))
                    return (int)cboPending.SelectedValue;
                else
                    return 0;
            }
            set 
            { 
                try { cboPending.SelectedValue = value; } 
                catch { cboPending.SelectedIndex = -1; } 
            }
        }

        /// <summary>
        /// Same 1/2/0 scheme as IsPending.
        /// </summary>
        public int IsInformational
        {
            get
            {
                if ((cboInformational.Items.Count > 0) && (cboInformational.SelectedIndex > -1))
                    return (int)cboInformational.SelectedValue;
                else
                    return 0;
            }
            set 
            { 
                try { cboInformational.SelectedValue = value; } 
                catch { cboInformational.SelectedIndex = -1; } 
            }
        }

        /// <summary>
        /// Same 1/2/0 scheme as IsPending.
        /// </summary>
        public int IsVerified
        {
            get
            {
                if ((cboVerified.Items.Count > 0) && (cboVerified.SelectedIndex > -1))
                    return (int)cboVerified.SelectedValue;
                else
                    return 0;
            }
            set 
            { 
                try { cboVerified.SelectedValue = value; } 
                catch { cboVerified.SelectedIndex = -1; } 
            }
        }

        /// <summary>
        /// Empty and unparseable picker text both read as DateTime.MinValue, so a bad begin date
        /// looks the same as a missing one; setting MinValue clears the picker.
        /// </summary>
        public DateTime CoverageStart
        {
            get
            {
                DateTime lDate;

                if (DateTime.TryParse(dtpCoverageBegin.Text, out lDate))
                    return lDate;
                else
                    return DateTime.MinValue;
            }
            set 
            {
                if (value == DateTime.MinValue)
                    dtpCoverageBegin.Text = string.Empty;
                else
                    dtpCoverageBegin.Text = value.ToString(DATE_FORMAT); 
            
            }
        }

        /// <summary>
        /// Unlike CoverageStart, this getter separates the cases: empty text gives MinValue, and
        /// text that fails to parse gives MaxValue, which ValidationCheck reports as invalid.
        /// </summary>
        public DateTime CoverageEnd
        {
            get
            {
                if (dtpCoverageEnd.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime lDate;

                if (DateTime.TryParse(dtpCoverageEnd.Text, out lDate))
                    return lDate;
                else
                    return DateTime.MaxValue;

            }
            set
            {
                if (value == DateTime.MinValue)
                    dtpCoverageEnd.Text = string.Empty;
                else
                    dtpCoverageEnd.Text = value.ToString(DATE_FORMAT);
            }
        }

        /// <summary>
        /// Trimmed only on read; the setter stores the text as given.
        /// </summary>
        public string PolicyNumber
        {
            get { return txtPolicyNumber.Text.Trim(); }
            set { txtPolicyNumber.Text = value; }
        }

        public string Notes
        {
            get { return txtNotes.Text.Trim(); }
            set { txtNotes.Text = value; }
        }
        #endregion

        #region omnibus Properties
        /// <summary>
        /// Properties in this region are placeholders: getters return an empty sentinel and setters
        /// do nothing, so the base clearing and validation pass over them; a derived control can
        /// override the ones its layout shows.
        /// </summary>
        public virtual DateTime CoverageStartLegacy
        {
            get { return DateTime.MinValue; }
            set { }
        }

        public virtual decimal DailyRate
        {
            get { return decimal.MinValue; }
            set { }
        }

        public virtual int RateType
        {
            get { return int.MinValue; }
            set { }
        }

        public virtual DateTime CoInsuranceStart
        {
            get { return DateTime.MinValue; }
            set { }
        }

        public virtual DateTime QualifyingStayStart
        {
            get { return DateTime.MinValue; }
            set { }
        }

        public virtual DateTime ActiveCareEnd
        {
            get { return DateTime.MinValue; }
            set { }
        }

        public virtual DateTime QualifyingStayEnd
        {
            get { return DateTime.MinValue; }
            set { }
        }

        public virtual int HospitalID
        {
            get { return int.MinValue; }
            set { }
        }

        public virtual string HospitalLabel
        {
            get { return string.Empty; }
            set { }
        }

        public virtual DateTime OnsetOfIllness
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual decimal NAMITotal
        {
            get { return decimal.MinValue; }
            set { }
        }

        public virtual string CoinsAmount
        {
            get { return string.Empty; }
            set { }
        }

        public virtual string CoverageLimitAmount
        {
            get { return string.Empty; }
            set { }
        }

        public virtual DateTime PTBegin
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual DateTime PTEnd
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual int PTVisits
        {
            get { return int.MinValue; }
            set { }
        }

        public virtual DateTime PTEvaluation
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual DateTime OTBegin
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual DateTime OTEnd
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual int OTVisits
        {
            get { return int.MinValue; }
            set { }
        }

        public virtual DateTime OTEvaluation
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual DateTime STBegin
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual DateTime STEnd
        {
            get { return System.DateTime.MinValue; }
            set { }
        }

        public virtual int STVisits
        {
            get { return int.MinValue; }
            set { }
        }

        public virtual DateTime STEvaluation
        {
            get { return System.DateTime.MinValue; }
            set { }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised for the hosting code; this control does not save, cancel or edit notes on its
        /// own.
        /// </summary>
        public event EventHandler OverrideClick;
        public event EventHandler SaveClick;
        public event EventHandler CancelClick;
        public event EventHandler NAMIClick;
        public event EventHandler CoinsClick;
        public event EventHandler CoverageLimitClick;
        public event EventHandler NoteClick;
        #endregion

        /// <summary>
        /// Only builds the controls; the combos have no items and the contexts are not loaded until
        /// Initialize runs.
        /// </summary>
        public ResidentInsuranceDetailBase()
        {
            InitializeComponent();
        }

        #region public methods      
        public virtual void Initialize()
        {
            // Both contexts come from the shared cache by key.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

            // One Yes/No table feeds all three combos through the same DefaultView.
            DataTable dtYesNo = new DataTable("YesNo");
            dtYesNo.Columns.Add("YesNoIndex", typeof(int));
            dtYesNo.Columns.Add("YesNoValue", typeof(string));

            dtYesNo.Rows.Add(1, "Yes");
            dtYesNo.Rows.Add(2, "No");
            dtYesNo.AcceptChanges();

            // Each combo gets its own BindingContext; with a shared one, combos bound to the same
            // view share one position, so picking in one would change the others.
            cboInformational.BindingContext = new BindingContext(); 
            cboInformational.DataSource = dtYesNo.DefaultView;
            cboInformational.DisplayMember = "YesNoValue";
            cboInformational.ValueMember = "YesNoIndex";

            cboPending.BindingContext = new BindingContext(); 
            cboPending.DataSource = dtYesNo.DefaultView;
            cboPending.DisplayMember = "YesNoValue";
            cboPending.ValueMember = "YesNoIndex";

            cboVerified.BindingContext = new BindingContext();
            cboVerified.DataSource = dtYesNo.DefaultView;
            cboVerified.DisplayMember = "YesNoValue";
            cboVerified.ValueMember = "YesNoIndex";

            // Binding selects the first row, so the combos are cleared to force an explicit
            // choice, which ValidationCheck requires.
            cboPending.SelectedIndex = -1;
            cboVerified.SelectedIndex = -1;
            cboInformational.SelectedIndex = -1;

            // Binding and clearing fire SelectedIndexChanged, which marks the form changed; the
            // flag is reset last so a freshly loaded form starts unchanged.
            mblnHasFormDataChanged = false;
        }

        /// <summary>
        /// Resets the IDs and every field to its empty sentinel. The omnibus setters are no-ops
        /// here and take effect only where a derived class overrides them. HasFormDataChanged is
        /// not reset, and the change handlers may set it as the controls are emptied.
        /// </summary>
        public virtual void ClearUI()
        {
            MasterInsuranceID = int.MinValue;
            PayorID = int.MinValue;
            XSpanID = 0;

            lblPayor.Text = string.Empty;
            cboPending.SelectedIndex = -1;
            cboVerified.SelectedIndex = -1;
            cboInformational.SelectedIndex = -1;
            CoverageStart = DateTime.MinValue;
            CoverageEnd = DateTime.MinValue;
            PolicyNumber = string.Empty;
            Notes = string.Empty;
            CoinsAmount = string.Empty;
            CoverageLimitAmount = string.Empty;

            CoverageStartLegacy = DateTime.MinValue;
            CoInsuranceStart = DateTime.MinValue;
            QualifyingStayStart = DateTime.MinValue;
            QualifyingStayEnd = DateTime.MinValue;
            HospitalID = int.MinValue;
            ActiveCareEnd = DateTime.MinValue;
            OnsetOfIllness = DateTime.MinValue;
            NAMITotal = decimal.MinValue;
            DailyRate = decimal.MinValue;
            // RateType is cleared to -1 rather than int.MinValue.
            RateType = -1;

            TherapyClear();
        }
        /// <summary>
        /// Empties the PT, OT and ST begin, end, visit and evaluation values; ClearUI calls it
        /// last.
        /// </summary>
        public void TherapyClear()
        {
            PTBegin = DateTime.MinValue;
            OTBegin = DateTime.MinValue;
            STBegin = DateTime.MinValue;

            PTVisits = int.MinValue;
            OTVisits = int.MinValue;
            STVisits = int.MinValue;

            PTEnd = DateTime.MinValue;
            OTEnd = DateTime.MinValue;
            STEnd = DateTime.MinValue;

            PTEvaluation = DateTime.MinValue;
            PTEvaluation = DateTime.MinValue;
            OTEvaluation = DateTime.MinValue;
            STEvaluation = DateTime.MinValue;

        }

        /// <summary>
        /// Walks only the direct children of pnlPolicy and applies the first matching rule to each
        /// control.
        /// </summary>
        public void EnableControls(bool pEnable, string mode)
        {
            foreach (Control c in pnlPolicy.Controls)
            {
                // Pickers and text boxes are made read-only rather than disabled.
                if (c is Velreto.Client.Common.DateTimePickerCustom)
                {
                    ((Velreto.Client.Common.DateTimePickerCustom)c).SetReadOnly(!pEnable);
                }
                else if (c is TextBox)
                {
                    ((TextBox)c).ReadOnly = !pEnable;
                }
                else if (c.Name.StartsWith("cboInformational"))
                {
                    // Informational can be edited only while adding; in any other mode it stays
                    // disabled even when pEnable is true.
                    if (mode == "add")
                        c.Enabled = pEnable;
                    else
                        c.Enabled = false;
                }
                else if (!(c is Label || c.Name.StartsWith("btnHelp")))
                {   
                    // The remaining combos and buttons, including Save and Cancel, follow pEnable;
                    // labels and help buttons are left as they are.
                    c.Enabled = pEnable;
                    
                }

            }

            // Runs after the loop, which may have disabled the notes button and changed txtNotes.
            // Notes are always read-only in place and are edited only through NoteClick, with
            // SetNote writing the result back.
            btnEditNotes.Enabled = true;
            txtNotes.ReadOnly = true;
        }

        /// <summary>
        /// Returns all messages joined by line breaks, or an empty string when nothing failed. For
        /// payor ID 9 it also fills missing dates into the controls, so calling it can change the
        /// form.
        /// </summary>
        public virtual string ValidationCheck()
        {
            if (msbValidationErrorMsg == null)
                msbValidationErrorMsg = new StringBuilder();

            msbValidationErrorMsg.Length = 0;

            // pending
            if (cboPending.SelectedIndex < 0)
                msbValidationErrorMsg.AppendLine("Pending Status is required.");

            if (cboVerified.SelectedIndex < 0)
                msbValidationErrorMsg.AppendLine("Verified Status is required.");

            // The Informational choice is required only for payor ID 9.
            if (PayorID == 9)
                if (cboInformational.SelectedIndex < 0)
                    msbValidationErrorMsg.AppendLine("Informational Status is required.");
            
            // Because CoverageStart reads unparseable text as MinValue, a bad begin date gets the
            // "required" message here.
            if (CoverageStart == DateTime.MinValue)
                msbValidationErrorMsg.AppendLine("A valid Begin Date is required.");
            else if (CoverageStart == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The Begin Date is invalid.");
            else if (PayorID == 9)
            {
                // With begin on day 1 and End empty, End becomes day 100, covering 100 days
                // inclusive, and the coinsurance start becomes day 21; the latter takes effect
                // only where CoInsuranceStart is overridden, because the base setter does nothing.
                if (CoverageEnd == DateTime.MinValue)
                    CoverageEnd = CoverageStart.AddDays(99);            
                if (CoInsuranceStart == DateTime.MinValue)
                    CoInsuranceStart = CoverageStart.AddDays(20);                
            }


            // Reads the picker again, so an end date defaulted above is the one checked.
            if (CoverageEnd == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The End Date is invalid.");

            
            // Gated on the picker text rather than on the getters, so an unparseable end
            // (MaxValue) compares later than any start and adds no order message.
            if (dtpCoverageBegin.Text.Length > 0 && dtpCoverageEnd.Text.Length > 0) // if both dates have entries, check end date is after Begin
            {
                if (CoverageEnd.CompareTo(CoverageStart) < 0)
                    msbValidationErrorMsg.AppendLine("End Date can't be before the Begin Date.");
            }

            // legacy/omnibus date checks
            if (CoverageStartLegacy == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The Coverage Start date is invalid.");

            // Each MaxValue check from here on can fire only where a derived override returns
            // MaxValue; the base placeholders return MinValue and pass.
            if (CoInsuranceStart == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The Coinsurance Start date is invalid.");

            if (QualifyingStayStart == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The Qualifying Start date is invalid.");

            if (QualifyingStayEnd == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The Qualifying End date is invalid.");

            if (ActiveCareEnd == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The Active Care End date is invalid.");

            // Both dates must be present before their order is compared, so a lone start or end
            // date passes.
            if (QualifyingStayStart != DateTime.MinValue && QualifyingStayEnd != DateTime.MinValue) // if both dates have entries, check end date is after Begin
            {
                if (QualifyingStayEnd.CompareTo(QualifyingStayStart) < 0)
                    msbValidationErrorMsg.AppendLine("Qualifying End date can't be before the Qualifying Start date.");
            }

            if (OnsetOfIllness == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The Onset of Illness date is invalid.");

            if (PTBegin == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The PT Begin date is invalid.");

            if (PTEnd == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The PT End date is invalid.");

            // Visit counts use int.MaxValue as their invalid marker, matching the date checks.
            if (PTVisits == int.MaxValue)
                msbValidationErrorMsg.AppendLine("The PT Visits number is invalid.");

            if (PTEvaluation == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The PT Evaluation date is invalid.");

            if (OTBegin == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The OT Begin date is invalid.");

            if (OTEnd == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The OT End date is invalid.");

            if (OTVisits == int.MaxValue)
                msbValidationErrorMsg.AppendLine("The OT Visits number is invalid.");

            if (OTEvaluation == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The OT Evaluation date is invalid.");

            if (STBegin == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The ST Begin date is invalid.");

            if (STEnd == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The ST End date is invalid.");

            if (STVisits == int.MaxValue)
                msbValidationErrorMsg.AppendLine("The ST Visits number is invalid.");

            if (STEvaluation == DateTime.MaxValue)
                msbValidationErrorMsg.AppendLine("The ST Evaluation date is invalid.");


            return msbValidationErrorMsg.ToString();
        }

        #endregion

        #region Event handling
        /// <summary>
        /// Save and Cancel only relay the click and leave HasFormDataChanged untouched.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveClick != null)
                SaveClick(this, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelClick != null)
                CancelClick(this, e);
        }

        /// <summary>
        /// Raises OverrideClick, then marks the form changed whether or not any handler is
        /// attached.
        /// </summary>
        protected void btnOverride_Click(object sender, EventArgs e)  //** Claim Information button **
        {
            if (OverrideClick != null)
                this.OverrideClick(this, e);

            FormDataChanged(sender, e);
        }

        /// <summary>
        /// These raisers take no arguments, so they are called from other handlers; each passes
        /// this control as sender and also marks the form changed.
        /// </summary>
        protected void RaiseNAMIClick()
        {
            EventArgs evtArgs = new EventArgs();

            if (NAMIClick != null)
                NAMIClick(this, evtArgs);

            FormDataChanged(this, evtArgs);
        }

        protected void RaiseCoinsClick()
        {
            EventArgs evtArgs = new EventArgs();

            if (CoinsClick != null)
                CoinsClick(this, evtArgs);

            FormDataChanged(this, evtArgs);
        }

        protected void RaiseCoverageLimitClick()
        {
            EventArgs evtArgs = new EventArgs();

            if (CoverageLimitClick != null)
                CoverageLimitClick(this, evtArgs);

            FormDataChanged(this, evtArgs);
        }

        /// <summary>
        /// Suggests how many covered days remain, asks the user to confirm a number, then writes
        /// End Date and the given coinsurance-start picker from it. Only payor ID 9 queries the
        /// server; every other payor gets the generic prompt with 100 days.
        /// </summary>
        protected void btnCalcMedicare_Click(DateTimePickerCustom pdtpCoInsStart)  //** calculate Medicare Covered Days button **
        {
            // Stops with a message unless the begin picker holds a valid date, since every later
            // date is computed from it.
            if (!dtpCoverageBegin.CheckValidDate())
            {
                MessageBox.Show("The Insurance Begin Date is required in order to use the calculator.");
                return;
            }


            string lstrMsgAppend = "How many days of coverage remain?";
            int lintDays = 100;

            if (PayorID == 9) // if _Medicare A
            {
                Cursor.Current = Cursors.WaitCursor;
                // Looks up the prior span for this episode, begin date and XSpanID; only the first
                // row of the first table is read.
                DataSet ds = new Velreto.Server.Client().MedicareCalcEndDateSelect(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, DateTime.Parse(dtpCoverageBegin.Text), XSpanID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                Cursor.Current = Cursors.Default;

                // A span ID of 0 means no previous span was found.
                int lintSpanID = Convert.ToInt32(ds.Tables[0].Rows[0]["XREFInsuranceSpanID"].ToString());
                DateTime lPrevIPEnd = DateTime.MaxValue;
                DateTime lPrevIPStart = DateTime.MinValue;
                DateTime lAdmitDate = DateTime.Parse(dtpCoverageBegin.Text);

                // An EndDate that cannot be parsed leaves MaxValue, and a bad StartDate leaves
                // MinValue; with EndDate at MaxValue neither comparison below matches, so the last
                // branch runs.
                try { lPrevIPEnd = DateTime.Parse(ds.Tables[0].Rows[0]["EndDate"].ToString()); }
                catch { }
                try { lPrevIPStart = DateTime.Parse(ds.Tables[0].Rows[0]["StartDate"].ToString()); }
                catch { }

                if (lintSpanID == 0) // if no previous spans at this facility
                {
                    lstrMsgAppend = "Resident has not used any Medicare days at this facility. 100 minus any Medicare days that have been used elsewhere should be entered.";
                    lintDays = 100;
                }
                else if (DateTime.Compare(lPrevIPEnd, lAdmitDate.AddDays(-60)) <= 0) // previous span should have ended at least 60 days before this admission
                {
                    // Counting in days, an admit on day 100 after a prior span that ended on day
                    // 30 leaves a 70-day gap, which reaches 60, so the full 100 days are offered.
                    TimeSpan ts = lAdmitDate - lPrevIPEnd;
                    lstrMsgAppend = "Resident's previous Medicare span ended " + Convert.ToInt32(ts.Days).ToString() + " days ago (" + lPrevIPEnd.ToString(DATE_FORMAT) + "). 100 minus any Medicare days that have been used elsewhere should be entered.";
                    lintDays = 100;
                }
                else if (DateTime.Compare(lPrevIPEnd, lAdmitDate) < 0) // but this span began after the previous one ended : problem situation, but nothing definitive to calc on
                {
                    TimeSpan ts = lAdmitDate - lPrevIPEnd;
                    TimeSpan tsPrevIPDays = lPrevIPEnd - lPrevIPStart;
                    // For a prior span from day 51 to day 80 and an admit on day 100, the gap is
                    // 20 days, under 60; the span used 80 - 51 + 1 = 30 days, so 100 - 30 +
                    // TransferDays (0 here) = 70 are suggested.
                    int lintPrevDaysCalc = 100 - (Convert.ToInt32(tsPrevIPDays.Days) + 1) + Convert.ToInt32(ds.Tables[0].Rows[0]["TransferDays"].ToString());

                    lstrMsgAppend = "Resident's previous Medicare span ended " + Convert.ToInt32(ts.Days).ToString() + " days ago (" + lPrevIPEnd.ToString(DATE_FORMAT) + "). " + lintPrevDaysCalc.ToString() + " minus any Medicare days that have been used elsewhere should be entered.";
                    lintDays = lintPrevDaysCalc;
                }
                else // this span began on or before prior span ended : potential user error; see if we can accommodate by calculating the remaining days in the current prior span
                {                        
                    lstrMsgAppend = "Resident currently has a Medicare span with a current end date of " + lPrevIPEnd.ToString(DATE_FORMAT) + " which should be entered.";
                    // For a prior end on day 110 and an admit on day 100, 110 - 100 + 1 = 11 days
                    // are suggested, counting both ends.
                    lintDays = Convert.ToInt32((lPrevIPEnd - lAdmitDate).Days) + 1;
                }
            }

            Velreto.Client.Common.FormInputBox loInputBox = new Velreto.Client.Common.FormInputBox();
            loInputBox.QuestionText = lstrMsgAppend;
            loInputBox.ShowNumericKeypad = true;
            loInputBox.IsWholeNumberAnswer = true;
            // A zero or negative suggestion leaves the box without a prefilled value.
            if (lintDays > 0)
                loInputBox.ValueEntered = lintDays.ToString();
            loInputBox.StartPosition = FormStartPosition.CenterParent;

            // Cancel or an empty answer changes nothing.
            if (loInputBox.ShowDialog(this.ParentForm) == DialogResult.OK && loInputBox.ValueEntered.Length > 0)
            {
                this.FormDataChanged(this, new EventArgs());

                int lintCovDays = 0;

                // Non-numeric input falls back to 0, and negative numbers are raised to 0.
                try { lintCovDays = Math.Max(0, Convert.ToInt32(loInputBox.ValueEntered)); }
                catch { }

                DateTime ldtCovBegin = DateTime.Parse(this.dtpCoverageBegin.Text.Trim());

                // Covered days include the begin date, so 90 days starting on day 1 end on day 90.
                this.dtpCoverageEnd.Text = ldtCovBegin.AddDays(lintCovDays - 1).ToString(DATE_FORMAT);
                // Coinsurance starts 20 days into a fresh 100-day allowance: with 90 left, 10 are
                // already used, so it starts 10 days after begin; with 80 or fewer left the offset
                // floors at 0 and it starts on the begin date.
                pdtpCoInsStart.Text = ldtCovBegin.AddDays(Math.Max(0, 20 - (100 - lintCovDays))).ToString(DATE_FORMAT);

            }

        }

        /// <summary>
        /// Each help opener shows one topic of the same help file; they take no event arguments, so
        /// they are called from handlers rather than wired to controls directly.
        /// </summary>
        protected void btnHelpTherapy_Click()
        {

            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "About_Medicare_B_Accumulators.htm#Accumulators");

        }
        protected void btnHelpDailyRate_Click()
        {

            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add_Insurance_Information_for_a_Resident.htm#DailyRate");

        }
        protected void btnHelpCoverageStart_Click()
        {

            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add_Insurance_Information_for_a_Resident.htm#Coverage");
        }

        #endregion

        /// <summary>
        /// Target of the change events wired in InitializeComponent and of the click raisers; it
        /// only sets the flag that HasFormDataChanged exposes.
        /// </summary>
        protected virtual void FormDataChanged(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
        }

        /// <summary>
        /// Begin-date changes go through this separate virtual, so a derived control can react to a
        /// new begin date beyond marking the form changed.
        /// </summary>
        protected virtual void dtpCoverageBegin_DateChanged(object sender, EventArgs e)
        {
            FormDataChanged(sender, e);
        }

        #region Legacy InitializeComponent()

        /// <summary>
        /// Public, and created hidden in InitializeComponent; nothing in this class shows them,
        /// though ValidationCheck requires a choice for payor ID 9 and EnableControls enables the
        /// combo only in add mode.
        /// </summary>
        public Label lblInformational;
        public CustomComboBox cboInformational;
        protected Velreto.Client.Common.VelretoButton btnEditNotes;

        protected System.Windows.Forms.Label lblPayor;
        protected System.Windows.Forms.Label lblPolicyDetails;
        protected Velreto.Client.Common.ctlLine ctlLine1;
        protected System.Windows.Forms.Label lblPayorHead;
        protected System.Windows.Forms.Label lblPendingHead;
        protected System.Windows.Forms.Label lblVerifiedHead;
        protected Velreto.Client.Common.CustomComboBox cboVerified;
        protected Velreto.Client.Common.CustomComboBox cboPending;
        protected Velreto.Client.Common.VelretoButton btnOverride;
        protected System.Windows.Forms.Label lblBeginHead;
        protected System.Windows.Forms.Label lblEndHead;
        /// <summary>
        /// Holds every visible control; EnableControls walks only its children, so a control placed
        /// outside it gets no enable or read-only handling.
        /// </summary>
        protected System.Windows.Forms.Panel pnlPolicy;
        protected System.Windows.Forms.TextBox txtPolicyNumber;
        protected System.Windows.Forms.Label lblPolicyHead;
        protected Velreto.Client.Common.DateTimePickerCustom dtpCoverageEnd;
        protected Velreto.Client.Common.DateTimePickerCustom dtpCoverageBegin;
        protected System.Windows.Forms.Label lblNotesHead;
        protected System.Windows.Forms.TextBox txtNotes;
        protected Velreto.Client.Common.VelretoButton btnCancel;
        protected Velreto.Client.Common.VelretoButton btnSave;


        /// <summary>
        /// Creates and lays out the controls, places them all in pnlPolicy, wires their change
        /// events to FormDataChanged or dtpCoverageBegin_DateChanged, and wires the buttons to the
        /// click relays.
        /// </summary>
        protected void InitializeComponent()
        {
            this.lblPayor = new System.Windows.Forms.Label();
            this.lblPolicyDetails = new System.Windows.Forms.Label();
            this.lblPayorHead = new System.Windows.Forms.Label();
            this.lblPendingHead = new System.Windows.Forms.Label();
            this.lblVerifiedHead = new System.Windows.Forms.Label();
            this.lblBeginHead = new System.Windows.Forms.Label();
            this.lblEndHead = new System.Windows.Forms.Label();
            this.pnlPolicy = new System.Windows.Forms.Panel();
            this.cboInformational = new Velreto.Client.Common.CustomComboBox();
            this.btnEditNotes = new Velreto.Client.Common.VelretoButton();
            this.btnOverride = new Velreto.Client.Common.VelretoButton();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.txtPolicyNumber = new System.Windows.Forms.TextBox();
            this.lblPolicyHead = new System.Windows.Forms.Label();
            this.dtpCoverageEnd = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpCoverageBegin = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.cboVerified = new Velreto.Client.Common.CustomComboBox();
            this.cboPending = new Velreto.Client.Common.CustomComboBox();
            this.lblNotesHead = new System.Windows.Forms.Label();
            this.lblInformational = new System.Windows.Forms.Label();
            this.pnlPolicy.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPayor
            // 
            this.lblPayor.AccessibleName = "Insurance Name";
            this.lblPayor.AutoSize = true;
            this.lblPayor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPayor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(74)))));
            this.lblPayor.Location = new System.Drawing.Point(18, 43);
            this.lblPayor.Name = "lblPayor";
            this.lblPayor.Size = new System.Drawing.Size(33, 13);
            this.lblPayor.TabIndex = 999;
            this.lblPayor.Text = "value";
            // 
            // lblPolicyDetails
            // 
            this.lblPolicyDetails.AutoSize = true;
            this.lblPolicyDetails.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPolicyDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblPolicyDetails.Location = new System.Drawing.Point(3, 0);
            this.lblPolicyDetails.Name = "lblPolicyDetails";
            this.lblPolicyDetails.Size = new System.Drawing.Size(95, 16);
            this.lblPolicyDetails.TabIndex = 3;
            this.lblPolicyDetails.Text = "Policy Details";
            // 
            // lblPayorHead
            // 
            this.lblPayorHead.AutoSize = true;
            this.lblPayorHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPayorHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblPayorHead.Location = new System.Drawing.Point(18, 24);
            this.lblPayorHead.Name = "lblPayorHead";
            this.lblPayorHead.Size = new System.Drawing.Size(40, 13);
            this.lblPayorHead.TabIndex = 999;
            this.lblPayorHead.Text = "Payor";
            // 
            // lblPendingHead
            // 
            this.lblPendingHead.AutoSize = true;
            this.lblPendingHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPendingHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblPendingHead.Location = new System.Drawing.Point(418, 24);
            this.lblPendingHead.Name = "lblPendingHead";
            this.lblPendingHead.Size = new System.Drawing.Size(58, 13);
            this.lblPendingHead.TabIndex = 999;
            this.lblPendingHead.Text = "Pending?";
            // 
            // lblVerifiedHead
            // 
            this.lblVerifiedHead.AutoSize = true;
            this.lblVerifiedHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerifiedHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblVerifiedHead.Location = new System.Drawing.Point(487, 24);
            this.lblVerifiedHead.Name = "lblVerifiedHead";
            this.lblVerifiedHead.Size = new System.Drawing.Size(57, 13);
            this.lblVerifiedHead.TabIndex = 999;
            this.lblVerifiedHead.Text = "Verified?";
            // 
            // lblBeginHead
            // 
            this.lblBeginHead.AutoSize = true;
            this.lblBeginHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeginHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblBeginHead.Location = new System.Drawing.Point(18, 66);
            this.lblBeginHead.Name = "lblBeginHead";
            this.lblBeginHead.Size = new System.Drawing.Size(70, 13);
            this.lblBeginHead.TabIndex = 999;
            this.lblBeginHead.Text = "Begin Date";
            // 
            // lblEndHead
            // 
            this.lblEndHead.AutoSize = true;
            this.lblEndHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblEndHead.Location = new System.Drawing.Point(114, 66);
            this.lblEndHead.Name = "lblEndHead";
            this.lblEndHead.Size = new System.Drawing.Size(59, 13);
            this.lblEndHead.TabIndex = 999;
            this.lblEndHead.Text = "End Date";
            // 
            // pnlPolicy
            // 
            this.pnlPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPolicy.Controls.Add(this.lblPayor);
            this.pnlPolicy.Controls.Add(this.cboInformational);
            this.pnlPolicy.Controls.Add(this.lblPayorHead);
            this.pnlPolicy.Controls.Add(this.btnEditNotes);
            this.pnlPolicy.Controls.Add(this.btnOverride);
            this.pnlPolicy.Controls.Add(this.txtNotes);
            this.pnlPolicy.Controls.Add(this.btnCancel);
            this.pnlPolicy.Controls.Add(this.btnSave);
            this.pnlPolicy.Controls.Add(this.txtPolicyNumber);
            this.pnlPolicy.Controls.Add(this.lblPolicyHead);
            this.pnlPolicy.Controls.Add(this.dtpCoverageEnd);
            this.pnlPolicy.Controls.Add(this.dtpCoverageBegin);
            this.pnlPolicy.Controls.Add(this.ctlLine1);
            this.pnlPolicy.Controls.Add(this.cboVerified);
            this.pnlPolicy.Controls.Add(this.cboPending);
            this.pnlPolicy.Controls.Add(this.lblEndHead);
            this.pnlPolicy.Controls.Add(this.lblBeginHead);
            this.pnlPolicy.Controls.Add(this.lblPendingHead);
            this.pnlPolicy.Controls.Add(this.lblVerifiedHead);
            this.pnlPolicy.Controls.Add(this.lblNotesHead);
            this.pnlPolicy.Controls.Add(this.lblPolicyDetails);
            this.pnlPolicy.Controls.Add(this.lblInformational);
            this.pnlPolicy.Location = new System.Drawing.Point(0, 0);
            this.pnlPolicy.Name = "pnlPolicy";
            this.pnlPolicy.Size = new System.Drawing.Size(770, 207);
            this.pnlPolicy.TabIndex = 150;
            // 
            // cboInformational
            // 
            this.cboInformational.AccessibleName = "Informational";
            this.cboInformational.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboInformational.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInformational.FormattingEnabled = true;
            this.cboInformational.Location = new System.Drawing.Point(325, 42);
            this.cboInformational.Name = "cboInformational";
            this.cboInformational.Size = new System.Drawing.Size(87, 21);
            this.cboInformational.TabIndex = 1000;
            this.cboInformational.Visible = false;
            // 
            // btnEditNotes
            // 
            this.btnEditNotes.AccessibleName = "Notes";
            this.btnEditNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditNotes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditNotes.Icon = "note_blank_16";
            this.btnEditNotes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditNotes.Location = new System.Drawing.Point(506, 112);
            this.btnEditNotes.Name = "btnEditNotes";
            this.btnEditNotes.ReadOnlyDisabled = false;
            this.btnEditNotes.Size = new System.Drawing.Size(89, 23);
            this.btnEditNotes.TabIndex = 6;
            this.btnEditNotes.Text = "Edit Notes";
            this.btnEditNotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditNotes.UseVisualStyleBackColor = false;
            this.btnEditNotes.Click += new System.EventHandler(this.btnEditNotes_Click);
            // 
            // btnOverride
            // 
            this.btnOverride.AccessibleName = "Claim Information";
            this.btnOverride.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOverride.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOverride.Icon = "";
            this.btnOverride.Location = new System.Drawing.Point(679, 34);
            this.btnOverride.Name = "btnOverride";
            this.btnOverride.ReadOnlyDisabled = false;
            this.btnOverride.Size = new System.Drawing.Size(88, 34);
            this.btnOverride.TabIndex = 3;
            this.btnOverride.Text = "Claim Information";
            this.btnOverride.UseVisualStyleBackColor = false;
            this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleDescription = "";
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(6, 138);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(589, 66);
            this.txtNotes.TabIndex = 90;
            this.txtNotes.TextChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(687, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(601, 172);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtPolicyNumber
            // 
            this.txtPolicyNumber.AccessibleName = "Policy Number";
            this.txtPolicyNumber.Location = new System.Drawing.Point(551, 42);
            this.txtPolicyNumber.Name = "txtPolicyNumber";
            this.txtPolicyNumber.Size = new System.Drawing.Size(122, 20);
            this.txtPolicyNumber.TabIndex = 2;
            this.txtPolicyNumber.TextChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // lblPolicyHead
            // 
            this.lblPolicyHead.AutoSize = true;
            this.lblPolicyHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPolicyHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblPolicyHead.Location = new System.Drawing.Point(550, 24);
            this.lblPolicyHead.Name = "lblPolicyHead";
            this.lblPolicyHead.Size = new System.Drawing.Size(89, 13);
            this.lblPolicyHead.TabIndex = 999;
            this.lblPolicyHead.Text = "Policy Number";
            // 
            // dtpCoverageEnd
            // 
            this.dtpCoverageEnd.AccessibleName = "End Date";
            this.dtpCoverageEnd.Location = new System.Drawing.Point(117, 82);
            this.dtpCoverageEnd.LowCalendar = ((short)(0));
            this.dtpCoverageEnd.MonthOnly = false;
            this.dtpCoverageEnd.Name = "dtpCoverageEnd";
            this.dtpCoverageEnd.Size = new System.Drawing.Size(90, 24);
            this.dtpCoverageEnd.TabIndex = 5;
            this.dtpCoverageEnd.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpCoverageBegin
            // 
            this.dtpCoverageBegin.AccessibleName = "Begin Date";
            this.dtpCoverageBegin.Location = new System.Drawing.Point(21, 82);
            this.dtpCoverageBegin.LowCalendar = ((short)(0));
            this.dtpCoverageBegin.MonthOnly = false;
            this.dtpCoverageBegin.Name = "dtpCoverageBegin";
            this.dtpCoverageBegin.Size = new System.Drawing.Size(90, 24);
            this.dtpCoverageBegin.TabIndex = 4;
            this.dtpCoverageBegin.DateChanged += new System.EventHandler(this.dtpCoverageBegin_DateChanged);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(104, 12);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(662, 1);
            this.ctlLine1.TabIndex = 999;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // cboVerified
            // 
            this.cboVerified.AccessibleName = "Verified";
            this.cboVerified.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboVerified.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVerified.FormattingEnabled = true;
            this.cboVerified.Location = new System.Drawing.Point(490, 42);
            this.cboVerified.Name = "cboVerified";
            this.cboVerified.Size = new System.Drawing.Size(55, 21);
            this.cboVerified.TabIndex = 1;
            this.cboVerified.SelectedIndexChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // cboPending
            // 
            this.cboPending.AccessibleName = "Pending";
            this.cboPending.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPending.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPending.FormattingEnabled = true;
            this.cboPending.Location = new System.Drawing.Point(421, 42);
            this.cboPending.Name = "cboPending";
            this.cboPending.Size = new System.Drawing.Size(55, 21);
            this.cboPending.TabIndex = 0;
            this.cboPending.SelectedIndexChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // lblNotesHead
            // 
            this.lblNotesHead.AutoSize = true;
            this.lblNotesHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotesHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblNotesHead.Location = new System.Drawing.Point(3, 122);
            this.lblNotesHead.Name = "lblNotesHead";
            this.lblNotesHead.Size = new System.Drawing.Size(39, 13);
            this.lblNotesHead.TabIndex = 999;
            this.lblNotesHead.Text = "Notes";
            // 
            // lblInformational
            // 
            this.lblInformational.AutoSize = true;
            this.lblInformational.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformational.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblInformational.Location = new System.Drawing.Point(322, 24);
            this.lblInformational.Name = "lblInformational";
            this.lblInformational.Size = new System.Drawing.Size(90, 13);
            this.lblInformational.TabIndex = 1001;
            this.lblInformational.Text = "Informational?";
            this.lblInformational.Visible = false;
            // 
            // ResidentInsuranceDetailBase
            // 
            this.Controls.Add(this.pnlPolicy);
            this.DoubleBuffered = true;
            this.Name = "ResidentInsuranceDetailBase";
            this.Size = new System.Drawing.Size(770, 207);
            this.pnlPolicy.ResumeLayout(false);
            this.pnlPolicy.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Only raises NoteClick; the host edits the text and returns it through SetNote.
        /// </summary>
        private void btnEditNotes_Click(object sender, EventArgs e)
        {
            if (NoteClick != null)
            {
                NoteClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Writing txtNotes fires its TextChanged handler, so a changed note marks the form
        /// changed.
        /// </summary>
        public void SetNote(string Note)
        {
            txtNotes.Text = Note;
        }


        #endregion
    }
}
