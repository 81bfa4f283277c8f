/*
 * Previews a claim omission batch and lets the user post it, go back or cancel. Initialize checks
 * access, loads the batch from the server and fills an RptClaimOmissionBatch for the viewer,
 * keeping it so the VisibleChanged handler can dispose it on hide. Each button swaps panels
 * through the shared PanelList cache: the current panel at index 0 is hidden and removed, then the
 * next panel is appended and initialized. Back returns to the detail panel and Cancel to the panel
 * above that. A successful post moves forward to a new PanelClaimOmissionFinish built for the same
 * batch.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	public partial class PanelClaimOmissionPost : CustomUserControl
	{
		/// <summary>
		/// Public because PanelClaimOmissionFinish walks up through it; its own ParentPanel is
		/// where Cancel returns.
		/// </summary>
		public PanelClaimOmissionDetail ParentPanel;
		private int BatchID;
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

		public PanelClaimOmissionPost()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Also re-run by btnPost_Click to reload after a failed post. BaseInfo must hold at least
		/// one row with non-null BatchDate, StartDate and EndDate, since the header values are read
		/// from Rows[0] and cast to DateTime.
		/// </summary>
		public void Initialize(int BatchID, PanelClaimOmissionDetail ParentPanel)
		{
            // A result above AccessLevel.READ_WRITE hides the panel and returns before BatchID,
            // ParentPanel or the report are set.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claims Omission Post", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;

			// The same server call that the Finish panel makes; BaseInfo feeds the header formulas
			// and DetailInfo the body.
			System.Data.DataSet dsBatch = new Velreto.Server.Billing().ProcessClaimOmissionBatchSelect(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			CrystalDecisions.CrystalReports.Engine.ReportClass objRpt1 = new RptClaimOmissionBatch();
			objRpt1.Database.Tables["BaseInfo"].SetDataSource(dsBatch.Tables["BaseInfo"]);
			// The formula texts below are string literals with inner single quotes doubled, so
			// O'Neil becomes 'O''Neil'. They match the Finish panel except for the report number
			// and name.
			objRpt1.Database.Tables["DetailInfo"].SetDataSource(dsBatch.Tables["DetailInfo"]);
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName ?? "").Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN268'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Claim Omission Batch'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldUserName"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName ?? "").Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldBatchNumber"]).DataSource).Text = "'" + this.BatchID.ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldClaimFormName"]).DataSource).Text = "'" + dsBatch.Tables["BaseInfo"].Rows[0]["ClaimFormName"].ToString().Replace("'", "''") + "'";


			// Kept so PanelClaimOmissionPost_VisibleChanged can dispose it when this panel is
			// hidden.
			this.objEditReport = objRpt1;
			crystalReportViewer1.ReportSource = objRpt1;

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Claims Omission Post");
            Cursor.Current = Cursors.Default;
        }
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// The detail panel is reinitialized with this batch and with its own ParentPanel passed
		/// back, so its link upward stays the same.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			ArrayList objControlList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (objControlList.Count > 0)
			{
				((Control)objControlList[0]).Visible = false;
				objControlList.RemoveAt(0);
			}

			objControlList.Add(this.ParentPanel);
			this.ParentPanel.Initialize(this.BatchID, this.ParentPanel.ParentPanel);
		}
		/// <summary>
		/// The fourth argument to PostClaimOmission is 0 on the first try and 1 only after the user
		/// agrees to take control. A non-negative status moves on to the Finish panel; -900 shows a
		/// message and cancels out; -2 offers to take control and retries; any other negative shows
		/// an error and reloads this panel.
		/// </summary>
		private void btnPost_Click(object sender, EventArgs e)
		{
            Cursor.Current = Cursors.WaitCursor;
			int intStatus;
            Velreto.Server.Billing objProxy = new Velreto.Server.Billing();
			intStatus = objProxy.PostClaimOmission(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Cursor.Current = Cursors.Default;

			if (intStatus < 0)
			{
                if (intStatus == -900)
                {
                    MessageBox.Show("This batch is currently in a status that can't be posted.");
                    btnCancel_Click(this, new EventArgs());
                    return;
                }
				// Only -2 offers the retry; the retry's -900 and other failures are handled the
				// same way as on the first try.
				if (intStatus == -2)
				{
					if (MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Claim Omission Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
                        Cursor.Current = Cursors.WaitCursor;
                        intStatus = objProxy.PostClaimOmission(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                        Cursor.Current = Cursors.Default;

						if (intStatus < 0)
						{
                            if (intStatus == -900)
                            {
                                MessageBox.Show("This batch is currently in a status that can't be posted.");
                                btnCancel_Click(this, new EventArgs());
                                return;
                            }
							MessageBox.Show("Error Posting Batch");
							this.Initialize(this.BatchID, ParentPanel);
						}
                        else
                        {
                            ArrayList objControlList1 = Cache.GetCacheObject("PanelList") as ArrayList;
                            if (objControlList1.Count > 0)
                            {
                                (objControlList1[0] as Control).Visible = false;
                                objControlList1.RemoveAt(0);
                            }

                            PanelClaimOmissionFinish objFinish1 = new PanelClaimOmissionFinish();
                            objFinish1.Dock = DockStyle.Fill;
                            this.Parent.Controls.Add(objFinish1);
                            objControlList1.Add(objFinish1);

                            objFinish1.Initialize(this.BatchID, this);
                        }
					}
					else
					{
						// Declining leaves this panel, its report and the batch as they were.
						return;
					}
				}
				else
				{
					MessageBox.Show("Error Posting Batch");
					this.Initialize(this.BatchID, ParentPanel);
				}
				return;
			}
            else
            {
                // Hiding index 0 hides this panel, which fires VisibleChanged and disposes the
                // preview report; the Finish panel builds its own report from the server.
                ArrayList objControlList = Cache.GetCacheObject("PanelList") as ArrayList;
                if (objControlList.Count > 0)
                {
                    (objControlList[0] as Control).Visible = false;
                    objControlList.RemoveAt(0);
                }

                // This panel must still have a Parent here. The Finish panel joins that Parent and
                // PanelList before Initialize runs, and it receives this panel so its Finish
                // button can navigate three ParentPanel links up.
                PanelClaimOmissionFinish objFinish = new PanelClaimOmissionFinish();
                objFinish.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(objFinish);
                objControlList.Add(objFinish);

                objFinish.Initialize(this.BatchID, this);
            }
		}
		/// <summary>
		/// Also reached from btnPost_Click on status -900. It returns two ParentPanel links up and
		/// reinitializes that panel with the current BatchID.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			ArrayList objControlList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (objControlList.Count > 0)
			{
				((Control)objControlList[0]).Visible = false;
				objControlList.RemoveAt(0);
			}

			objControlList.Add(this.ParentPanel.ParentPanel);
			this.ParentPanel.ParentPanel.Initialize(this.BatchID);
		}
		private void PanelClaimOmissionPost_VisibleChanged(object sender, EventArgs e)
		{
			// The empty catch also absorbs the NullReferenceException when the panel hides before
			// any report was loaded, such as after a failed access check.
			if (Visible == false)
			{
				try
				{
					objEditReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
