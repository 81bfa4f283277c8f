/*
 * Shows one order as a row: description link, type, begin and end dates, status, next scheduled
 * time, a DEA icon and a sign button whose context menu offers sign, view signatures, discontinue,
 * administer, refill and schedule. Initialize must be called before any menu is used, because it
 * reads the contexts from Cache, caches the order fields and sets each menu item's text,
 * visibility and enabled state from the order row and EMRSecurityContext options. Most menu clicks
 * raise an event carrying an OrderEventArgs built from those cached fields. Administration may
 * first show an early-administration dialog, refill queues a request through the server object,
 * and scheduling opens a scheduling form and raises OnScheduleEvent on OK.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using Velreto.Client.EMROrders.Properties;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;
using Telerik.WinControls;

#endregion

namespace Velreto.Client.EMROrders
{
    public partial class CtrlOrder : CustomUserControl
    {
        #region Private Members

        /// <summary>
        /// General order type from the row. Compared with 3 when choosing the administration menu
        /// text, and passed to event handlers and the treatment schedule form.
        /// </summary>
        private int mintGeneralOrderType;
        public int ScheduleID;
        /// <summary>
        /// TypeText of the order. Refill checks compare it exactly with "Medication"; the other
        /// checks look for lower-cased substrings such as "nursing", "general" or "therapy".
        /// </summary>
        private string currentCategory;
        private string Description;
        /// <summary>
        /// Set by Initialize when the next order time is later than now plus Cache.tsOffset and the
        /// item is not "Administer PRN". It sends administration clicks through the
        /// early-administration dialog.
        /// </summary>
        private bool EarlyAdmin;
        private bool JustSign;
        private int EpisodeID;
        /// <summary>
        /// True only when the row's NextOrder text is exactly "Schedule Not Required". Passed to
        /// the treatment schedule form.
        /// </summary>
        private bool ScheduleNotRequired;
        /// <summary>
        /// Private copy of the cancel reason table, handed to the early-administration dialog.
        /// </summary>
        private DataTable mdtxEMRTaskCancelReason;

        /// <summary>
        /// These three stay null until Initialize runs, and the refill and schedule handlers
        /// dereference them, so Initialize has to be called first.
        /// </summary>
        private SecurityContext sContext;
        private ClientContext cContext;
        private Velreto.Server.EMROrder mobjEMROrder;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CtrlOrder()
        {
            // Must run before the next lines, which use labels that InitializeComponent creates.
            InitializeComponent();
            //Developer Request:  Override for default bahavior of controls.  48150
            lblDescription.UseCompatibleTextRendering = false;
            lblType.UseCompatibleTextRendering = false;
            lblStatus.UseCompatibleTextRendering = false;
            lblSchedule.UseCompatibleTextRendering = false;
        }

        #region Events

        /// <summary>
        /// OnDetailClick Delegate
        /// </summary>
        /// <param name="CtrlOrder"></param>
        /// <param name="OrderArgs"></param>
        public delegate void DetailClickEventHandler(object CtrlOrder, OrderEventArgs OrderArgs);
        /// <summary>
        /// Raised when the description link is clicked.
        /// </summary>
        public event DetailClickEventHandler OnDetailClick;

        /// <summary>
        /// Discontinue event delegate
        /// </summary>
        /// <param name="CtrlOrder"></param>
        /// <param name="OrderArgs"></param>
        public delegate void DiscontinueClickEventHandler(object CtrlOrder, OrderEventArgs OrderArgs);
        public event DiscontinueClickEventHandler OnDiscontinueClick;

        /// <summary>
        /// Sign order event delegate
        /// </summary>
        /// <param name="CtrlOrder"></param>
        /// <param name="OrderArgs"></param>
        public delegate void SignClickEventHandler(object CtrlOrder, OrderEventArgs OrderArgs);
        /// <summary>
        /// The view-signatures and sign-order events share one delegate type, so a handler can
        /// subscribe to either.
        /// </summary>
        public event SignClickEventHandler OnViewSignaturesClick;

        public event SignClickEventHandler OnSignOrderClick;

        /// <summary>
        /// Administration event delegate
        /// </summary>
        /// <param name="CtrlOrder"></param>
        /// <param name="OrderArgs"></param>
        public delegate void AdministrationClickEventHandler(object CtrlOrder, OrderEventArgs OrderArgs);
        /// <summary>
        /// Raised with EarlyAdministrationType 0 for a normal administration, or with the option (1
        /// to 4) picked in the early-administration dialog.
        /// </summary>
        public event AdministrationClickEventHandler OnAdministrationClick;

        /// <summary>
        /// Occurs when a schedule event is made
        /// This is currently used to notify the control that a schedule is set or changed and will trigger the index to be redone
        /// </summary>
        public event EventHandler OnScheduleEvent;
        #endregion

        #region Properties

        /// <summary>
        /// OrderID
        /// </summary>
        public int OrderID
        {
            get
            {
                // Stays 0 until Initialize has run.
                return mintOrderID;
            }
        }
        private int mintOrderID;

        /// <summary>
        /// Schedule Description to be used for Early Administration warning messages
        /// </summary>
        private string ScheduleDescription = "";

        /// <summary>
        /// Stays MinValue when the EndDate column cannot be parsed or cast, for example when it is
        /// DBNull.
        /// </summary>
        private DateTime OrderEndDate = DateTime.MinValue;
        #endregion

        #region Load Order

        /// <summary>
        /// Load an order into the control.
        /// </summary>
        /// <param name="pRow">DataRow containing order information.</param>
        /// <param name="ScheduleDescription">Schedule description that the order is based on so it can be used to validate early administration</param>
        public void Initialize(DataRow pRow, bool pJustSign, bool pNoAdmin, string ScheduleDescription, DataTable dtxEMRTaskCancelReason, int EpisodeID)
        {
            // Both contexts come from the shared Cache. cContext is read a few lines below for
            // xSpanID, so it must already be cached.
            this.sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            this.cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            this.mobjEMROrder = new Velreto.Server.EMROrder();
            this.currentCategory = pRow["TypeText"].ToString();
            this.Description = pRow["Description"].ToString();
            // These direct casts are not guarded, so a DBNull or non-int column throws out of
            // Initialize.
            this.mintGeneralOrderType = (int)pRow["GeneralOrderType"];
            this.mintOrderID = (int)pRow["EMROrderID"];
            this.ScheduleID = (int)pRow["EMRScheduleID"];
            this.JustSign = pJustSign;
            this.ScheduleDescription = ScheduleDescription;
            // Copy gives the control its own snapshot. A null table throws here.
            this.mdtxEMRTaskCancelReason = dtxEMRTaskCancelReason.Copy();
            this.EpisodeID = EpisodeID;
            this.ScheduleNotRequired = (pRow["NextOrder"].ToString() == "Schedule Not Required");

            // Example: a 100-character description becomes its first 77 characters plus "...", 80
            // in total. The full text is kept in Description for the tooltip and the events.
            if (this.Description.Length > 80)
            {
                this.lblDescription.Text = this.Description.Substring(0, 77) + "...";
            }
            else
            {
                this.lblDescription.Text = this.Description;
            }

            // Both stay empty when parsing fails, which leaves the date labels blank.
            String BeginDate = String.Empty;
            String EndDate = String.Empty;
            try
            {
                // A DBNull column turns into an empty string, so Parse throws, the exception is
                // swallowed, and BeginDate stays empty.
                BeginDate = DateTime.Parse(pRow["BeginDate"].ToString()).ToString("MM/dd/yyyy");
            }
            catch
            {
                // ignored
            }
            try
            {
                EndDate = DateTime.Parse(pRow["EndDate"].ToString()).ToString("MM/dd/yyyy");
                // Sits in the same try as the parse, so if the parse fails OrderEndDate keeps
                // MinValue.
                this.OrderEndDate = (DateTime)pRow["EndDate"];
            }
            catch
            {
                // ignored
            }
            // SpanID 11 blanks the date and schedule labels and keeps administration disabled
            // further down.
            int SpanID = cContext.xSpanID;

            this.lblType.Text = pRow["GeneralOrderTypeDescription"].ToString();
            // When there is no type text, the type label is hidden and the description is widened
            // up to the begin-date label.
            if (this.lblType.Text.Trim().Length == 0)
            {
                this.lblDescription.Width = this.lblBeginDate.Left - this.lblDescription.Left;
                this.lblType.Visible = false;
            }
            String status = pRow["StatusText"].ToString();
            this.lblStatus.Text = status;

            // NextOrder holds either date-time text or words such as "Unscheduled". "Unscheduled"
            // with a positive PRN_ID is shown as "PRN".
            String nextOrder = pRow["NextOrder"].ToString().Trim();
            if (nextOrder == "Unscheduled" && Convert.ToInt32(pRow["PRN_ID"]) > 0)
            {
                nextOrder = "PRN";
            }
            else if (nextOrder.Length > 0)
            {
                try
                {
                    // Normalizes date text to the "M/d/yyyy h:mm tt" format. Non-date words go
                    // unchanged because the exception is swallowed.
                    nextOrder = DateTime.Parse(nextOrder).ToString("M/d/yyyy h:mm tt");
                }
                catch
                {
                    // ignored
                }
            }

            DateTime nextOrderTemp;
            String nextOrderDisplayString = "";
            // A parsable value is split into the culture's short date and short time on two lines.
            // Anything else, such as "PRN", is shown as it is.
            if (DateTime.TryParse(nextOrder, out nextOrderTemp))
            {
                nextOrderDisplayString =
                    nextOrderTemp.ToShortDateString() + Environment.NewLine + nextOrderTemp.ToShortTimeString();
            }
            else
            {
                nextOrderDisplayString = nextOrder;
            }

            // doc date elimination
            if (SpanID != 11)
            {
                this.lblBeginDate.Text = BeginDate;
                this.lblEndDate.Text = EndDate;
                this.lblSchedule.Text = nextOrderDisplayString;
            }
            else
            {
                this.lblBeginDate.Text = this.lblEndDate.Text = this.lblSchedule.Text = "";
            }

            // Tests the possibly rewritten value, so a PRN order whose raw text was "Unscheduled"
            // is shown in black, not red.
            if (nextOrder == "Unscheduled")
            {
                this.lblSchedule.ForeColor = Color.Red;
            }
            else
            {
                this.lblSchedule.ForeColor = Color.Black;
            }

            this.btnSign.BackColor = SystemColors.ButtonFace;

            //Turn off function based on general permissions. Do this before consciously setting since Admin does not replay on this compilation of conditions.
            this.refillToolStripMenuItem.Visible = this.currentCategory == "Medication";

            // CheckOption results are compared with 1 to enable an action and with 0 to hide it.
            EMRSecurity.EMRSecurityContext mobjEMRSecurityContext = (EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
            if (this.currentCategory == "Medication")
            {
                // Refill is enabled only when QueueCount is 0 or less and the user has the Request
                // Refill option.
                this.refillToolStripMenuItem.Enabled = (int)pRow["QueueCount"] <= 0 && mobjEMRSecurityContext.CheckOption("Orders", "Order Management", "Request Refill") == 1;
            }

            // When Refills is below 0, RefillsRemaining keeps its default of 99. Example: Refills
            // 3 and RefillsUsed 1 gives 2. An unreadable RefillsUsed counts as 0.
            if ((int)pRow["Refills"] > -1)
            {
                int RefillsUsed = 0;
                try
                {
                    RefillsUsed = (int)pRow["RefillsUsed"];
                }
                catch
                {
                    // ignored
                }
                this.RefillsRemaining = (int)pRow["Refills"] - RefillsUsed;
            }

            // Parent is null when Initialize runs before the control is added to a container.
            // BackColor is then left as it is.
            if (this.Parent != null)
            {
                this.BackColor = this.Parent.BackColor;
            }

            // Signature 1: signature icon, yellow button for the current clinician, pink tint for
            // verbal orders, and Sign Order enabled only when OrderPermission is 1. Any other
            // value: stamp icon and Sign Order hidden.
            if ((int)pRow["Signature"] == 1)
            {
                this.btnSign.Icon = "signature_24";
                if ((int)pRow["IsCurrentClinicianID"] == 1)
                {
                    this.btnSign.BackColor = Color.Yellow;
                }
                if ((bool)pRow["IsVerbal"])
                {
                    this.BackColor = Color.FromArgb(255, 230, 225);
                }
                this.signOrderToolStripMenuItem.Enabled = this.sContext.OrderPermission == 1;
            }
            else
            {
                this.btnSign.Icon = "stamp_24";
                this.signOrderToolStripMenuItem.Visible = false;
            }

            // Discontinue is enabled only for statuses starting with "Approved". The length test
            // keeps Substring from throwing; a 7-character status such as "Pending" disables it.
            if (status.Length < 8 || status.Substring(0, 8) != "Approved")
            {
                this.discontinueToolStripMenuItem.Enabled = false;
            }
            // Hiding depends on permission alone, separate from the status-based Enabled state set
            // just above.
            if (mobjEMRSecurityContext.CheckOption("Orders", "Order Management", "Discontinue Order") == 0)
            {
                this.discontinueToolStripMenuItem.Visible = false;
            }
            // Scheduling is hidden without the Schedule Order option and for any category
            // containing "therapy".
            if ((mobjEMRSecurityContext.CheckOption("Orders", "Order Management", "Schedule Order") == 0) || currentCategory.ToLower().Contains("therapy"))
            {
                this.scheduleOrderToolStripMenuItem.Visible = false;
            }
            // Example: "General" with type 3 keeps the text "Administration", and any other
            // general or nursing order becomes "Administer PRN". This text is checked again in the
            // EarlyAdmin test.
            if (currentCategory.ToLower().Contains("nursing") || (currentCategory.ToLower().Contains("general") && mintGeneralOrderType != 3))
            {
                this.administrationToolStripMenuItem.Text = "Administer PRN";
            }

            // Starts disabled and is enabled only when the category's administer option is granted
            // and SpanID is not 11.
            this.administrationToolStripMenuItem.Enabled = false;
            if ((currentCategory.ToLower().Contains("medication") && mobjEMRSecurityContext.CheckOption("Orders", "Order Management", "Administer Medication") == 1)
               || (currentCategory.ToLower().Contains("nursing") && mobjEMRSecurityContext.CheckOption("Orders", "Order Management", "Administer Treatment-Nursing") == 1)
               || (currentCategory.ToLower().Contains("general") && mobjEMRSecurityContext.CheckOption("Orders", "Order Management", "Administer General") == 1))
            {
                if (SpanID != 11)
                {
                    this.administrationToolStripMenuItem.Enabled = true;
                }
                else
                {
                    this.administrationToolStripMenuItem.Enabled = false;
                }
            }

            try
            {
                // Parse throws for "PRN", "Unscheduled" or empty text, so EarlyAdmin stays false
                // for those.
                if (DateTime.Parse(nextOrder) > (DateTime.Now.Add(Velreto.Client.Cache.tsOffset)) && this.administrationToolStripMenuItem.Text != "Administer PRN")
                {
                    this.EarlyAdmin = true;
                }
            }
            catch
            {
                // ignored
            }

            // Placed after all enabling logic so that pNoAdmin overrides it.
            if (pNoAdmin)
            {
                this.administrationToolStripMenuItem.Enabled = false;
                this.refillToolStripMenuItem.Enabled = false;
            }

            #region Set DEA code icons for DocDate and not signed
            try
            {
                // 0 clears the icon and 1 to 5 pick the matching resource. Any other value leaves
                // the icon unchanged, and a failed cast (for example DBNull) is swallowed.
                switch ((int)pRow["DEACode"])
                {
                    case 0:
                        this.picDEACode.Image = null;
                        break;
                    case 1:
                        this.picDEACode.Image = Resources.dea_C1_16;
                        break;
                    case 2:
                        this.picDEACode.Image = Resources.dea_C2_16;
                        break;
                    case 3:
                        this.picDEACode.Image = Resources.dea_C3_16;
                        break;
                    case 4:
                        this.picDEACode.Image = Resources.dea_C4_16;
                        break;
                    case 5:
                        this.picDEACode.Image = Resources.dea_C5_16;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // ignored
            }
            #endregion
        }
        #endregion

        #region Events for show details, sign, discontinue

        /// <summary>
        /// Button described clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Raised only if something has subscribed. The early-administration type and cancel
            // reason are both 0.
            if (this.OnDetailClick != null)
            {
                this.OnDetailClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 0, 0, this.Description, this.OrderEndDate));
            }
        }

        private void lblDescription_MouseHover(object sender, EventArgs e)
        {
            // Shows the full, untruncated Description even when the label text was shortened.
            DescriptionTip.SetToolTip(lblDescription, Description);
        }

        private void signOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.OnSignOrderClick != null)
            {
                this.OnSignOrderClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 0, 0, this.Description, this.OrderEndDate));
            }
        }

        private void signaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.OnViewSignaturesClick != null)
            {
                this.OnViewSignaturesClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 0, 0, this.Description, this.OrderEndDate));
            }
        }

        private void discontinueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.OnDiscontinueClick != null)
            {
                this.OnDiscontinueClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 0, 0, this.Description, this.OrderEndDate));
            }
        }

        private void administrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.OnAdministrationClick != null)
            {
                // With no subscriber nothing happens, not even the dialog. In the early case the
                // event is raised only on OK with option 1 to 4, and only option 3 carries the
                // chosen CancelReason.
                if (this.EarlyAdmin)
                {
                    frmEarlyAdministration f = new frmEarlyAdministration();
                    f.Initialize(this.ScheduleDescription, this.mdtxEMRTaskCancelReason);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        if (f.SelectedOption == 1)
                        {
                            this.OnAdministrationClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 1, 0, this.Description, this.OrderEndDate));
                        }
                        else if (f.SelectedOption == 2)
                        {
                            this.OnAdministrationClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 2, 0, this.Description, this.OrderEndDate));
                        }
                        else if (f.SelectedOption == 3)
                        {
                            this.OnAdministrationClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 3, f.CancelReason, this.Description, this.OrderEndDate));
                        }
                        else if (f.SelectedOption == 4)
                        {
                            this.OnAdministrationClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 4, 0, this.Description, this.OrderEndDate));
                        }
                    }
                }
                else
                {
                    this.OnAdministrationClick(this, new OrderEventArgs(this.mintOrderID, this.currentCategory, this.ScheduleID, this.mintGeneralOrderType, 0, 0, this.Description, this.OrderEndDate));
                }
            }
        }
        #endregion


        private void refillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A count of 0 or less asks for confirmation, and any answer other than Yes leaves
                // without sending a request.
                if (this.RefillsRemaining <= 0)
                {
                    if (MessageBox.Show("There are no refills remaining for this order. Are you sure you want to send the refill request to the pharmacy.", "Continue Refill?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
                }

                ClientContext clientContext = (ClientContext)Cache.GetCacheObject("ClientContext");
                // Patient and episode are taken from the ClientContext at click time, not from the
                // EpisodeID passed to Initialize.
                mobjEMROrder.EMROrderFillQueueInsert(mintOrderID, 2, 0, clientContext.ID, clientContext.EpisodeID, sContext.OrgUnitID, sContext.UserName, sContext.GenerateKey());
                MessageBox.Show("Your refill request has been added.");
                // Disabled after success so the same request is not queued twice. Any exception in
                // this handler is swallowed with no message.
                this.refillToolStripMenuItem.Enabled = false;
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// Default used when the row's Refills value is below 0, which lets refill skip the warning
        /// prompt.
        /// </summary>
        private int RefillsRemaining = 99;
        private void scheduleOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int PatientID = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;

                // Nursing and general orders open the treatment schedule form. TaskType is 4 when
                // the category contains "nursing", otherwise 3.
                if (currentCategory.ToLower().Contains("nursing") || currentCategory.ToLower().Contains("general"))
                {
                    int TaskType = 3;
                    if (currentCategory.ToLower().Contains("nursing")) TaskType = 4;

                    frmTreatmentSchedule f = new frmTreatmentSchedule();
                    f.Initialize(mintOrderID, Description, TaskType, this.mintGeneralOrderType, PatientID, this.EpisodeID, this.ScheduleNotRequired);
                    f.StartPosition = FormStartPosition.CenterParent;
                    if (f.ShowDialog(this.ParentForm) == DialogResult.OK)
                        if (OnScheduleEvent != null) OnScheduleEvent(this, e);
                }
                else
                {
                    // Medication orders load their medication row from the server. An empty result
                    // throws and ends up at the error message below.
                    DataRow row = mobjEMROrder.EMRMedicationOrderSelect(sContext.OrgUnitID, 0, 0, 0, 0, 0, sContext.OVVersion, mintOrderID, sContext.GenerateKey()).Tables[0].Rows[0];
                    int ScheduledFlag = (int)row["ScheduledFlag"];
                    // With flag 0 the user picks a schedule type. TaskType is used even if that
                    // dialog is closed without a choice.
                    if (ScheduledFlag == 0)
                    {
                        frmSelectMedScheduleType f = new frmSelectMedScheduleType
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        f.ShowDialog(this.ParentForm);
                        ScheduledFlag = f.TaskType;
                    }

                    if (ScheduledFlag == 6)//PRN
                    {
                        frmMedicationSchedule f = new frmMedicationSchedule();
                        DateTime EndDate = DateTime.MinValue;
                        // An empty EndDate keeps MinValue.
                        if (row["EndDate"].ToString().Length > 0) EndDate = Convert.ToDateTime(row["EndDate"]);
                        f.Initialize(mintOrderID, PatientID, EpisodeID, (int)row["OrderInfo_FREQ_INT_ID"], Description, false, (int)row["ScheduledFlag"], (int)row["AdminCount"], (int)row["DoseCount"], (int)row["DoseWarningFlag"], (int)row["DoseWarningOff"], Convert.ToDecimal(row["DOSES_PER_DAY_LOW"]), Convert.ToDecimal(row["DOSES_PER_DAY_HIGH"]), EndDate);
                        f.StartPosition = FormStartPosition.CenterParent;
                        if (f.ShowDialog(this.ParentForm) == DialogResult.OK)
                            if (OnScheduleEvent != null) OnScheduleEvent(this, e);
                    }
                    else if (ScheduledFlag == 5)//On Demand (no schedule needed)
                    {
                        // Flag 5 opens the treatment schedule form with task type 1 and general
                        // type 0. Other flags open no form.
                        frmTreatmentSchedule f = new frmTreatmentSchedule();
                        f.Initialize(mintOrderID, Description, 1, 0, PatientID, EpisodeID, (int)row["ScheduleNotRequired"] == 1);
                        f.StartPosition = FormStartPosition.CenterParent;
                        if (f.ShowDialog(this.ParentForm) == DialogResult.OK)
                            if (OnScheduleEvent != null) OnScheduleEvent(this, e);
                    }
                }
            }
            catch
            {
                // Any failure in this handler ends here with one generic message.
                MessageBox.Show("There was an error in scheduling this order.");
            }
        }
    }


    #region Order Event Types
    /// <summary>
    /// Immutable payload for the order events: each field is set once in the constructor.
    /// </summary>
    public class OrderEventArgs : EventArgs
    {
        public readonly int EMROrderID;
        public readonly String Category;
        public readonly int EMRScheduleID;
        public readonly int GeneralOrderType;
        /// <summary>
        /// 0 for a normal administration, otherwise the early-administration option from 1 to 4.
        /// </summary>
        public readonly int EarlyAdministrationType;
        /// <summary>
        /// Non-zero only for early-administration option 3.
        /// </summary>
        public readonly int xEMRTaskCancelReason;
        public readonly String OrderDescription;
        public readonly DateTime OrderEndDate;

        public OrderEventArgs(int EMROrderID, String Category, int EMRScheduleID, int pGeneralOrderType, int pEarlyAdministrationType, int pxEMRTaskCancelReason, String Description, DateTime pOrderEndDate)
        {
            this.EMROrderID = EMROrderID;
            this.Category = Category;
            this.EMRScheduleID = EMRScheduleID;
            this.GeneralOrderType = pGeneralOrderType;
            this.EarlyAdministrationType = pEarlyAdministrationType;
            this.xEMRTaskCancelReason = pxEMRTaskCancelReason;
            this.OrderDescription = Description;
            this.OrderEndDate = pOrderEndDate;
        }
    }
    #endregion

}
