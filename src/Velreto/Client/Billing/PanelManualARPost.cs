/*
 * Compares a manual AR batch's header totals with totals summed from its detail rows, shows the
 * manual, automatic and difference figures, and builds a Crystal report of the same figures.
 * Posting is only possible when all four differences are zero. Initialize must run first: it sets
 * ProcessManualARID, ParentPanel and dsData, which the button handlers and MovetoFinish use.
 * Navigation goes through the cached "PanelList" ArrayList: each move hides and removes the entry
 * at index 0, then appends and initializes the next panel. Hiding this control disposes the report
 * built in Initialize.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
    public partial class PanelManualARPost : Velreto.Client.Common.CustomUserControl
    {
        /// <summary>
        /// The detail panel that opened this one; Back returns to it, and Cancel returns to that
        /// panel's own ParentPanel.
        /// </summary>
        public PanelManualARDetail ParentPanel;

        /// <summary>
        /// Batch id set by Initialize and passed to every server call and to whichever panel is
        /// shown next.
        /// </summary>
        private int ProcessManualARID;
        /// <summary>
        /// Holds a "BaseInfo" table, whose first row carries the manual totals, and a "DetailInfo"
        /// table of entry rows; it is also handed to the finish panel.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// Kept so the VisibleChanged handler can dispose the report; it stays null until
        /// Initialize reaches the report step.
        /// </summary>
        private ReportClass objEditReport = null;

        public PanelManualARPost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false in every case.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        public void Initialize(int ProcessManualARID, 
            PanelManualARDetail ParentPanel)
        {
            // With NO_ACCESS the control hides and returns before any field is set or any data is
            // loaded.
            if (((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).
                        CheckAccess("AR Manual Entry Post", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
            {
                Visible = false;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            this.ProcessManualARID = ProcessManualARID;
            this.ParentPanel = ParentPanel;

            Velreto.Server.Billing objVelreto =
                new Velreto.Server.Billing();

            // A fresh key from GenerateKey goes with each server request.
            dsData = objVelreto.
                ProcessManualARDetailSelect(ProcessManualARID, 
                    ((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).
                        GenerateKey());

            int iAutoUnits = 0, iAutoQuantity = 0;
            decimal dAutoAmount = 0;
            int iAutoNumTrans = 0;

            int iManUnits = 0, iManQuantity = 0;
            decimal dManAmount = 0;
            int iManNumTrans = 0;

            int iDiffUnits = 0, iDiffQuantity = 0;
            decimal dDiffAmount = 0;
            int iDiffNumTrans = 0;

            // BaseInfo must have at least one row. The (int) casts unbox, so those columns must
            // hold Int32 values. The amount goes through ToString and decimal.Parse, so it does
            // not depend on the column's exact numeric type.
            iManUnits = (int)dsData.Tables["BaseInfo"].Rows[0]["Units"];
            iManQuantity = (int)dsData.Tables["BaseInfo"].Rows[0]["Quantity"];
            dManAmount = decimal.Parse(dsData.Tables["BaseInfo"].Rows[0]["TotalAmount"].ToString());
            iManNumTrans = (int)dsData.Tables["BaseInfo"].Rows[0]["NumTrans"];

            // Each DetailInfo row counts as one transaction. For example, three rows with charge
            // amounts 10.00, 5.50 and 4.50 give dAutoAmount 20.00 and iAutoNumTrans 3. An empty
            // table leaves all automatic totals at zero.
            foreach (DataRow dr in dsData.Tables["DetailInfo"].Rows)
            {
                iAutoUnits += (int)dr["Units"];
                iAutoQuantity += (int)dr["Quantity"];
                iAutoNumTrans++;
                dAutoAmount += decimal.Parse(dr["ChargeAmount"].ToString());
            }

            // Each difference is manual minus automatic. For example, 12 manual units against 10
            // summed units gives 2, and 8 against 10 gives -2.
            iDiffUnits = iManUnits - iAutoUnits;
            iDiffQuantity = iManQuantity - iAutoQuantity;
            dDiffAmount = dManAmount - dAutoAmount;
            iDiffNumTrans = iManNumTrans - iAutoNumTrans;

            // Post is enabled first, and any nonzero difference below disables it, so it stays
            // enabled only when every check passes. A batch that matches on units, quantity and
            // count but is off by 0.01 in amount still cannot be posted.
            btnPost.Enabled = true;

            if (iDiffUnits != 0)
            {
                lblUnitsDiff.ForeColor = System.Drawing.Color.Red;
                btnPost.Enabled = false;
            }
            else
                lblUnitsDiff.ForeColor = System.Drawing.Color.Black;
            

            if (iDiffQuantity != 0)
            {
                lblQuantityDiff.ForeColor = System.Drawing.Color.Red;
                btnPost.Enabled = false;
            }
            else
                lblQuantityDiff.ForeColor = System.Drawing.Color.Black;

            if (dDiffAmount != 0)
            {
                lblAmountDiff.ForeColor = System.Drawing.Color.Red;
                btnPost.Enabled = false;
            }
            else
                lblAmountDiff.ForeColor = System.Drawing.Color.Black;

            if (iDiffNumTrans != 0)
            {
                lblNumTransDiff.ForeColor = System.Drawing.Color.Red;
                btnPost.Enabled = false;
            }
            else
               lblNumTransDiff.ForeColor = System.Drawing.Color.Black;

            lblUnitsAuto.Text = iAutoUnits.ToString();
            lblUnitsMan.Text = iManUnits.ToString();
            lblUnitsDiff.Text = iDiffUnits.ToString();

            lblQuantityAuto.Text = iAutoQuantity.ToString();
            lblQuantityMan.Text = iManQuantity.ToString();
            lblQuantityDiff.Text = iDiffQuantity.ToString();

            // "C" formats with the current culture's currency settings. The report formulas below
            // reuse the same strings.
            lblAmountAuto.Text = dAutoAmount.ToString("C");
            lblAmountMan.Text = dManAmount.ToString("C");
            lblAmountDiff.Text = dDiffAmount.ToString("C");

            lblNumTransAuto.Text = iAutoNumTrans.ToString();
            lblNumTransMan.Text = iManNumTrans.ToString();
            lblNumTransDiff.Text = iDiffNumTrans.ToString();

            // Each formula field below gets a quoted string literal, so every report object name
            // used must exist in the report. Username and facility double any single quote so the
            // literal stays closed, and a null becomes an empty string. The batch date is fixed to
            // MM/dd/yyyy.
            RptManualAR objReport = new RptManualAR();
            // The report reads the same dataset the totals were computed from, so its detail lines
            // match the on-screen figures.
            objReport.SetDataSource(dsData);

            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldManNumTrans"]).DataSource).Text = "'" +
                iManNumTrans.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldAutoNumTrans"]).DataSource).Text = "'" +
                iAutoNumTrans.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldDiffNumTrans"]).DataSource).Text = "'" +
                iDiffNumTrans.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldManUnits"]).DataSource).Text = "'" +
                iManUnits.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldAutoUnits"]).DataSource).Text = "'" +
                iAutoUnits.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldDiffUnits"]).DataSource).Text = "'" +
                iDiffUnits.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldManQuantity"]).DataSource).Text = "'" +
                iManQuantity.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldAutoQuantity"]).DataSource).Text = "'" +
                iAutoQuantity.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldDiffQuantity"]).DataSource).Text = "'" +
                iDiffQuantity.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldManAmount"]).DataSource).Text = "'" +
                dManAmount.ToString("C") + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldAutoAmount"]).DataSource).Text = "'" +
                dAutoAmount.ToString("C") + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldDiffAmount"]).DataSource).Text = "'" +
                dDiffAmount.ToString("C") + "'";

            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" +
                ((DateTime)dsData.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" +
                (((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" +
                (((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'A/R Manual Entry Batch'";
            ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN365'";
            
            // Stored so the report can be disposed when the control is hidden.
            objEditReport = objReport;

            crystalReportViewer1.ReportSource = objReport;
            
            ((Velreto.Client.SecurityContext)
                Velreto.Client.Cache.GetCacheObject("SecurityContext")).
                SetPanelSecurity(Controls, "AR Manual Entry Post");

            // Setting Visible here also reverses the hide done at the access check. The dispose
            // handler acts only when the control becomes invisible, so this step does not dispose
            // anything.
            Visible = true;
            Cursor.Current = Cursors.Default;
        }

        
        /// <summary>
        /// Skips the detail panel and returns two levels up, calling Initialize with only the batch
        /// id. btnPost_Click also calls this directly when posting cannot continue.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ArrayList objPanelList = (ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList");
            // When the list is empty, nothing is hidden, but the target panel is still appended.
            if (objPanelList.Count > 0)
            {
                ((Control)objPanelList[0]).Visible = false;
                objPanelList.RemoveAt(0);
            }
            objPanelList.Add(ParentPanel.ParentPanel);
            ParentPanel.ParentPanel.Initialize(ProcessManualARID);
        }

        /// <summary>
        /// Adds the finish panel to this control's parent so it fills the same area. Parent must be
        /// set, which holds once this panel has been placed in a container.
        /// </summary>
        private void MovetoFinish()
        {
            PanelManualARFinish objPanel = new PanelManualARFinish();
            objPanel.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(objPanel);

            ArrayList objPanelList = (ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList");
            if (objPanelList.Count > 0)
            {
                ((Control)objPanelList[0]).Visible = false;
                objPanelList.RemoveAt(0);
            }
            objPanelList.Add(objPanel);
            objPanel.Initialize(ProcessManualARID, ParentPanel, dsData);
        }

        /// <summary>
        /// The fourth argument is 0 on the first attempt. A negative return code means the batch
        /// was not posted.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Velreto.Server.Billing objVelreto =
                new Velreto.Server.Billing();

            int ReturnCode = objVelreto.
                ProcessManualARPost(ProcessManualARID, 
                ((Velreto.Client.SecurityContext)
                Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName,
                ((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID,
                0,
                    ((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).
                        GenerateKey());

            Cursor.Current = Cursors.Default;

            if (ReturnCode < 0)
            {
                // For -2, the user is asked whether to take control of the batch. Answering No
                // cancels back out.
                if (ReturnCode == -2)
                {
                    if (
                        MessageBox.Show("Another User has control of this batch. Would you like to take control?",
                        "Manual AR",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) ==
                        DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // Same call with 1 in place of 0. Any negative result here ends in the
                        // cannot-post message and a cancel.
                        ReturnCode = objVelreto.
                            ProcessManualARPost(ProcessManualARID,
                            ((Velreto.Client.SecurityContext)
                            Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName,
                            ((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID,
                            1,
                            ((Velreto.Client.SecurityContext)
                    Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                        Cursor.Current = Cursors.Default;

                        if (ReturnCode < 0)
                        {
                            MessageBox.Show("This batch is in a state that can not be posted.");
                            btnCancel_Click(this, new EventArgs());
                        }
                        else
                            MovetoFinish();
                    }
                    else
                        btnCancel_Click(this, new EventArgs());
                }
                else
                {
                    // Every negative code other than -2 gets the same message and returns via
                    // cancel.
                    MessageBox.Show("This batch is in a state that can not be posted.");
                    btnCancel_Click(this, new EventArgs());
                }
            }
            else
                MovetoFinish();
        }
        
        /// <summary>
        /// Returns one level, to the detail panel.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            ArrayList objPanelList = (ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList");
            if (objPanelList.Count > 0)
            {
                ((Control)objPanelList[0]).Visible = false;
                objPanelList.RemoveAt(0);
            }
            objPanelList.Add(ParentPanel);
            // Passing ParentPanel.ParentPanel lets the detail panel keep the link to its own
            // parent, which Cancel later relies on.
            ParentPanel.Initialize(ProcessManualARID, ParentPanel.ParentPanel);
        }

        /// <summary>
        /// Fires on both show and hide; only the hide case does any work.
        /// </summary>
        private void PanelManualARPost_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                try
                {
                    // objEditReport is still null when Initialize hid the control at the access
                    // check. Any exception from Dispose, including that case, is swallowed by the
                    // empty catch.
                    objEditReport.Dispose();
                }
                catch { }
            }
        }

    }
}
