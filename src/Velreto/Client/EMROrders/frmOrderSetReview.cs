/*
 * Steps through the included orders of an order set one at a time and loads each into a panel
 * chosen by order type, so the user can review it. Initialize must run before the form is shown.
 * It takes the caller's view and hashtable, filters the view to included rows, and copies those
 * rows into a list whose index drives Back and Next. ReviewOrder swaps in a new panel on each
 * move. It reads unreviewed orders from the server and reviewed ones from the hashtable. When a
 * panel raises Saved, a copy of its DataSet is stored under the row's ID and the row is marked
 * Reviewed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.EMROrders
{
    public partial class frmOrderSetReview : Form
    {
        private SecurityContext sContext;
        private ClientContext cContext;
        private EMROrder wsEMR;

        /// <summary>
        /// Index into mlstOrders, not into dvOrderInfo. SetNextPrev disables Back at 0 and Next at
        /// the last entry, which keeps it in range.
        /// </summary>
        int midxCurrent;
        private Velreto.Client.EMR.EMRChartData objChartData;
        private int mintClinicianID;
        private DataTable mdtDiagnosis;
        private bool mblnIsVerbal;
        private bool mblnReadAloud;
        private DataView dvOrderInfo;
        /// <summary>
        /// Keyed by the row's "ID" as a string. Each value is a saved DataSet, read back through
        /// its OrderTab, DiagTab and ScheduleTask tables.
        /// </summary>
        private Hashtable htOrder;
        /// <summary>
        /// Fixed when Initialize runs, so later changes to a row's Include value do not add rows to
        /// or remove rows from the navigation list.
        /// </summary>
        private List<DataRowView> mlstOrders;


        /// <summary>
        /// Return the Order Information "View" - list of all order sets and whether they've been reviewed
        /// </summary>
        public DataView OrderInfo
        {
            get
            {
                // Remove any filter on the view
                dvOrderInfo.RowFilter = String.Empty;
                return dvOrderInfo;
            }
            set { dvOrderInfo = value; }
        }

        /// <summary>
        /// Return the Hashtable holding the DataSets for each (reviewed) order
        /// </summary>
        public Hashtable OrderHash
        {
            get { return htOrder; }
            set { htOrder = value; }
        }

        /// <summary>
        /// Default dates for panels showing unreviewed orders. For reviewed orders, the saved
        /// BeginDate and EndDate replace them.
        /// </summary>
        string mstrBeginDate = string.Empty;
        string mstrEndDate = string.Empty;


        /// <summary>
        /// Default constructor
        /// </summary>
        public frmOrderSetReview()
        {
            InitializeComponent();
            // The first order is loaded on Shown, because the data and the starting index only
            // arrive through Initialize, after construction.
            this.Shown += new EventHandler(frmOrderSetReview_Shown);
        }


        void frmOrderSetReview_Shown(object sender, EventArgs e)
        {
            ReviewOrder(midxCurrent);
        }


        /// <summary>
        /// Setup the data values
        /// </summary>
        public void Initialize(DataView pdvOrderInfo, Hashtable phtOrder, Velreto.Client.EMR.EMRChartData pChartData, string pBeginDate, string pEndDate,
                               int pClinicianID, DataTable pdtDiagnosis, bool pIsVerbal, bool pReadAloud, int pCurrentOrderIndex)
        {
            dvOrderInfo = pdvOrderInfo;
            htOrder = phtOrder;
            objChartData = pChartData;
            mstrBeginDate = pBeginDate;
            mstrEndDate = pEndDate;
            mintClinicianID = pClinicianID;
            mdtDiagnosis = pdtDiagnosis;
            mblnIsVerbal = pIsVerbal;
            mblnReadAloud = pReadAloud;
            midxCurrent = pCurrentOrderIndex;

            // sContext supplies OrgUnitID and the keys for server calls. cContext supplies the
            // resident and episode IDs for the schedule row.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            wsEMR = new EMROrder();

            // This filters the caller's own DataView object, so Count and the loop see only
            // included rows. For example, 5 rows with 3 marked Include give a list of 3 and the
            // label "1 of 3".
            dvOrderInfo.RowFilter = "Include = true";
            mlstOrders = new List<DataRowView>(pdvOrderInfo.Count);
            foreach (DataRowView rv in pdvOrderInfo)
            {
                mlstOrders.Add(rv);
            }
        }


        /// <summary>
        /// Display an order for reviewing; load the appropriate panel, populate and attach events
        /// </summary>
        public void ReviewOrder(int index)
        {
            // Every way out of this method resets the cursor and resumes layout, including the
            // cancelled-dispense return.
            Cursor.Current = Cursors.WaitCursor;
            SuspendLayout();

            // 1. Look for and remove any existing pnlOrder
           Control panel = this.FindIOrderPanel() as Control;
            // Only one order panel exists at a time. Disposing the old one also drops its Saved
            // subscription, and any exception during removal is ignored.
            if (panel != null)
            {
                try
                {
                    Controls.Remove(panel);
                    panel.Dispose();
                }
                catch
                { }
            }

            // 2. Load the appropriate panel and display it
            DataTable dtDiagnosis = new DataTable();
            DataTable dtScheduleTask = null;
            DataSet dsOrder = null;
            int intGenOrderType = 0;
            string strDescription = "";

            // Values from Initialize serve as defaults for the whole form. The booleans become 1
            // or 0 because the panels take ints.
            int clinID = mintClinicianID, intVerbal = Convert.ToInt32(mblnIsVerbal), intReadAloud = Convert.ToInt32(mblnReadAloud);
            string strBegin = mstrBeginDate, strEnd = mstrEndDate;

            int intOrderToLoad = 0;
            // A null EMROrderSetOrderID leaves 0 as the ID sent to the server.
            if (mlstOrders[index]["EMROrderSetOrderID"] != DBNull.Value)
                intOrderToLoad = Convert.ToInt32(mlstOrders[index]["EMROrderSetOrderID"]);

            DataRow drOrderInfo;
            // 2a. order hasn't been reviewed, load the proper properties from the Data Store
            if (mlstOrders[index]["Status"].ToString() == "Not Reviewed")
            {
                // Only the first EMROrderSetOrder row is used. Merging the caller's diagnosis
                // table gives the panel both the order's diagnoses and the caller's.
                DataSet dsTemp = wsEMR.OrderSetOrderSelect(intOrderToLoad,
                        sContext.OrgUnitID, sContext.GenerateKey());
                drOrderInfo = dsTemp.Tables["EMROrderSetOrder"].Rows[0];
                dtDiagnosis = dsTemp.Tables["Diag"];
                dtDiagnosis.Merge(mdtDiagnosis);

                // Setup DataTable for standard Schedule (if needed), build it here in case we need it
                if ((int)drOrderInfo["TaskSetID"] > 0 || (int)drOrderInfo["TaskLibraryID"] > 0 || (int)drOrderInfo["EMRRecurrenceID"] < 0)
                {

                    dtScheduleTask = new DataTable("ScheduleTask");
                    dtScheduleTask.Columns.Add(new DataColumn("FacilityID", typeof(Int32)));
                    dtScheduleTask.Columns.Add(new DataColumn("ResidentID", typeof(Int32)));
                    dtScheduleTask.Columns.Add(new DataColumn("EpisodeID", typeof(Int32)));
                    dtScheduleTask.Columns.Add(new DataColumn("TaskLibraryID", typeof(Int32)));
                    dtScheduleTask.Columns.Add(new DataColumn("TaskSetID", typeof(Int32)));
                    dtScheduleTask.Columns.Add(new DataColumn("TaskType", typeof(Int32)));
                    dtScheduleTask.Columns.Add(new DataColumn("Description", typeof(string)));


                    DataRow drST = dtScheduleTask.NewRow();
                    drST["FacilityID"] = sContext.OrgUnitID;
                    drST["ResidentID"] = cContext.ID;
                    drST["EpisodeID"] = cContext.EpisodeID;
                    drST["Description"] = drOrderInfo["TaskDescription"].ToString();
                    drST["TaskLibraryID"] = (int)drOrderInfo["TaskLibraryID"];
                    drST["TaskSetID"] = (int)drOrderInfo["TaskSetID"];
                    drST["TaskType"] = 0;
                    dtScheduleTask.Rows.Add(drST);
                }
            }
                // 2b. order has been reviewed, load the data set from the Hash Table
            else
            {
                // The DataSet stored for this row's ID replaces the server lookup. Its OrderTab
                // row overrides clinician, dates, verbal and read-aloud. Each override sits in its
                // own try, so a missing or unparsable value keeps the default. Dates are rewritten
                // as month/day/year.
                dsOrder = (DataSet)htOrder[mlstOrders[index]["ID"].ToString()];
                dtScheduleTask = dsOrder.Tables["ScheduleTask"];

                drOrderInfo = dsOrder.Tables["OrderTab"].Rows[0];
                clinID = Convert.ToInt32(drOrderInfo["ClinicianID"]);
                try { strBegin = DateTime.Parse(drOrderInfo["BeginDate"].ToString()).ToString("MM/dd/yyyy"); }
                catch { }
                try { strEnd = DateTime.Parse(drOrderInfo["EndDate"].ToString()).ToString("MM/dd/yyyy"); }
                catch { }
                try { intVerbal = Convert.ToInt32(drOrderInfo["VerbalOrder"]); }
                catch { }
                try { intReadAloud = Convert.ToInt32(drOrderInfo["ReadAloud"]); }
                catch { }

                dtDiagnosis = dsOrder.Tables["DiagTab"];
            }

            // These are read from whichever row was chosen above: the server row or the saved
            // OrderTab row.
            intGenOrderType = Convert.ToInt32(drOrderInfo["GeneralOrderType"]);
            strDescription = drOrderInfo["Description"].ToString();

            // Now show the right subform for the particular type of subform
            UserControl sub = null;
            // The Type text selects the Medication, Therapy or Nursing panels. Any other type
            // falls back to GeneralOrderType: 3 gives the lab panel, anything else the general
            // panel.
            if (mlstOrders[index]["Type"].ToString() == "Medication")
            {
                // See if it has the custom panel to dispense the order at the order level
                string strInfo = drOrderInfo["OrderInfo"].ToString();
                XmlDocument x = new XmlDocument();
                x.LoadXml(strInfo);

                int intPRNId = 0, intParamReq = 0;
                // TryParse leaves intPRNId at 0 when PRN_ID is blank or not a number.
                int.TryParse(drOrderInfo["PRN_ID"].ToString(), out intPRNId);
                // A missing PATIENT_PARAM_REQ_CD node or a non-numeric value leaves intParamReq at
                // 0, which skips the dispense dialog.
                try { intParamReq = Convert.ToInt32(x.SelectSingleNode("/OrderInfo/PATIENT_PARAM_REQ_CD/text()").Value.ToString()); }
                catch { }
                if (intParamReq > 0)
                {
                    string strPRN_Text = "";
                    if (intPRNId > 0)
                    {
                        DataSet dsPRN = new Server.FDB().CustomizeOrderSelect(0, 0, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OVVersion, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                        // Rows.Find needs a primary key. The key is set on PRN_ID so the text for
                        // intPRNId can be looked up; an ID that is not found leaves strPRN_Text
                        // empty.
                        dsPRN.Tables["PRN_TEXT"].PrimaryKey = new DataColumn[] { dsPRN.Tables["PRN_TEXT"].Columns["PRN_ID"] };
                        try
                        {
                            strPRN_Text = dsPRN.Tables["PRN_TEXT"].Rows.Find(intPRNId)["PRN_ID_TEXT"].ToString();
                        }
                        catch { }
                    }

                    frmDispenseOrder fDispense = new frmDispenseOrder();
                    fDispense.Initialize(strDescription, strInfo, intParamReq, objChartData, strPRN_Text);
                    fDispense.StartPosition = FormStartPosition.CenterParent;
                    fDispense.ShowDialog(this);
                    // If the dialog is cancelled, no panel is added and the old one is already
                    // gone. Only the buttons and label are updated, and the navigation handlers
                    // skip Save when no panel exists.
                    if (fDispense.DialogResult != DialogResult.OK)
                    {
                        SetNextPrev();
                        ResumeLayout(false);
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // The dialog's edited description and order info replace the originals passed
                    // to the medication panel.
                    strDescription = fDispense.OrderDescription;
                    strInfo = fDispense.OrderInfo;
                }

                sub = new pnlOrderMedication();
                ((pnlOrderMedication)sub).Initialize(false, strDescription, clinID, strBegin, strEnd, strInfo,
                    intVerbal, intReadAloud, intOrderToLoad, dtDiagnosis, dtScheduleTask, drOrderInfo, intPRNId, dsOrder, objChartData);
            }
            else if (mlstOrders[index]["Type"].ToString() == "Therapy")
            {
                // Therapy passes null for the schedule table. Nursing, lab and general panels
                // receive dtScheduleTask, which may also be null.
                sub = new pnlOrderTreatment();
                ((pnlOrderTreatment)sub).Initialize(false, strDescription, clinID, strBegin, strEnd,
                                                    intVerbal, intReadAloud, dtDiagnosis,
                                                    null, drOrderInfo, pnlOrderTreatment.TreatmentPanelMode.TreatmentTherapy);
            }
            else if (mlstOrders[index]["Type"].ToString() == "Nursing")
            {
                sub = new pnlOrderTreatment();
                ((pnlOrderTreatment)sub).Initialize(false, strDescription, clinID, strBegin, strEnd,
                                                    intVerbal, intReadAloud, dtDiagnosis,
                                                    dtScheduleTask, drOrderInfo, pnlOrderTreatment.TreatmentPanelMode.TreatmentNursing);
            }

            else if (intGenOrderType == 3)// 3 is lab
            {
                sub = new pnlOrderLab();
                ((pnlOrderLab)sub).Initialize(false, strDescription, clinID, strBegin, strEnd, intVerbal, intReadAloud, dtDiagnosis,
                                              dtScheduleTask, drOrderInfo);
            }

            else
            {
                sub = new pnlOrderGeneral();
                ((pnlOrderGeneral)sub).Initialize(false, intGenOrderType, strDescription, clinID, strBegin, strEnd, intVerbal, intReadAloud, dtDiagnosis,
                                                  dtScheduleTask, drOrderInfo);
            }


            // Fills the area above the button row, which starts at y 644.
            sub.Location = new System.Drawing.Point(2, 2);
            sub.Size = new System.Drawing.Size(914, 634);
            Controls.Add(sub);


            // Enable/disable next/prev buttons
            SetNextPrev();


            ResumeLayout(false);
            PerformLayout();

            Thread.Sleep(100);
            // Each new panel gets its own Saved handler, attached only once the panel has been
            // added and laid out.
            IOrderPanel iOrder = (IOrderPanel)sub;
            iOrder.Saved += new EventHandler(fOrder_Saved);
            Cursor.Current = Cursors.Default;
        }


        void fOrder_Saved(object sender, EventArgs e)
        {
            if (sender is IOrderPanel)
            {
                // Copying means later edits in the panel cannot change the stored set. midxCurrent
                // still points at the order shown, because the buttons call Save before changing
                // the index.
                DataSet dsSaved = ((IOrderPanel)sender).dsOrder.Copy();
                SetReviewedData(dsSaved, midxCurrent);
            }
        }


        /// <summary>
        /// Records a saved order: it refreshes the description, stores the set under the row's ID,
        /// and marks the row Reviewed and Included.
        /// </summary>
        private void SetReviewedData(DataSet pSet, int pidxRow)
        {
            mlstOrders[pidxRow].Row["Description"] = pSet.Tables["OrderTab"].Rows[0]["Description"].ToString();

            // Remove hash item before adding
            try
            {
                // Hashtable.Add throws on a duplicate key, so an earlier saved version is removed
                // first. This lets an order be saved more than once.
                htOrder.Remove(mlstOrders[pidxRow]["ID"].ToString());
            }
            catch { }

            htOrder.Add(mlstOrders[pidxRow]["ID"].ToString(), pSet);
            mlstOrders[pidxRow].Row["Status"] = "Reviewed";
            mlstOrders[pidxRow].Row["Include"] = true;

            // Recommit changes
            dvOrderInfo.Table.AcceptChanges();
        }

        /// <summary>
        /// Returns the first child that implements IOrderPanel. ReviewOrder removes the old panel
        /// before adding a new one, so at most one exists.
        /// </summary>
        private Control FindIOrderPanel()
        {
            foreach (Control c in Controls)
            {
                if (c is IOrderPanel)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// With 3 orders at index 0, Back is disabled, Next is enabled and the label reads "1 of
        /// 3". At index 2, Next is disabled and it reads "3 of 3".
        /// </summary>
        private void SetNextPrev()
        {
            btnPrev.Enabled = (midxCurrent > 0);
            btnNext.Enabled = (midxCurrent < mlstOrders.Count - 1);

            lblXofY.Text = Convert.ToString(midxCurrent + 1) + " of " + mlstOrders.Count;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            Control ct = this.FindIOrderPanel();
            // A false result from Save asks whether to move on anyway. Answering No keeps the
            // current order and index unchanged.
            if (ct != null && !((IOrderPanel)ct).Save())
            {
                if(MessageBox.Show("Continue to previous order without marking this one as reviewed?", "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            midxCurrent--;
            ReviewOrder(midxCurrent);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Control ct = this.FindIOrderPanel();
            if (ct != null && !((IOrderPanel)ct).Save())
            {
                if (MessageBox.Show("Continue to next order without marking this one as reviewed?", "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            // Next is disabled at the last entry, so the increment stays within mlstOrders.
            midxCurrent++;
            ReviewOrder(midxCurrent);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Uses the same Save check as the navigation buttons, but here the choice is whether
            // to close.
            Control ct = this.FindIOrderPanel();
            if (ct != null)
            {
                if (!((IOrderPanel)ct).Save())
                {
                    if (MessageBox.Show("Return without marking this order as reviewed?", "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
            }
            // The caller reads this view after the dialog closes, so the Include filter is removed
            // first and every row is visible again.
            dvOrderInfo.RowFilter = String.Empty;

            DialogResult = DialogResult.OK;
            this.Close();
        }



    }
}
