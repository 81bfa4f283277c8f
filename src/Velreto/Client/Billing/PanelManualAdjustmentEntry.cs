using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelManualAdjustmentEntry
//
// Second step of Manual Adjustments, shared by the four kinds of batch (PanelManualAdjustmentDetail,
// -Episode, -Allowance, -Balance): the batch's adjustments, one line a resident's adjustment amount.
// Add takes the amount typed for the resident chosen; the kinds that adjust a charge first pick the
// charge line (FormARSelect), and where the charge's payor bills by rate/category code, the code
// (frmSelectRateCat). Each line is saved through ManualAdjustmentDetailUpdate. Next shows
// PanelManualAdjustmentPost, Cancel goes back to the batches (ParentPanel).
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Base panel for the adjustments of a manual adjustment batch.
	/// </summary>
	public abstract class PanelManualAdjustmentEntry : PanelBatchEntries<PanelManualAdjustment>
	{
		protected int ProcessManualAdjustmentID;
		protected int BatchType;
		protected DateTime BatchDate;
		protected DataSet dsDetail;
		private System.Windows.Forms.Label lblAmount;
		protected System.Windows.Forms.TextBox txtAmount;

		protected PanelManualAdjustmentEntry()
		{
			InitializeComponent();
		}

		/// <summary>
		/// What the kind adjusts, the start of each line's description ("Allowance Adjustment").
		/// </summary>
		protected abstract string Kind { get; }

		/// <summary>
		/// False where the adjustment is the episode's, not one charge line's.
		/// </summary>
		protected virtual bool PicksCharge
		{
			get { return true; }
		}

		public void Initialize(int ProcessManualAdjustmentID, PanelManualAdjustment ParentPanel, int BatchType)
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Manual Adjustment Detail", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			this.ProcessManualAdjustmentID = ProcessManualAdjustmentID;
			this.ParentPanel = ParentPanel;
			this.BatchType = BatchType;
			this.Parent.Text = "Manual Adjustment Detail";
			this.RefreshDetail();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Manual Adjustment Detail");
			this.Visible = true;
		}

		/// <summary>
		/// The batch, its residents and its adjustments so far.
		/// </summary>
		protected override void RefreshDetail()
		{
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsDetail = objBilling.GetManualAdjustmentDetail(this.ProcessManualAdjustmentID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataRow drBatch = this.dsDetail.Tables["ManualAdjustmentBatch"].Rows[0];
			this.BatchDate = (DateTime)drBatch["BatchEntryDate"];
			this.lblBatch.Text = "Batch " + this.ProcessManualAdjustmentID.ToString() + "   " + this.Kind + "s   Batch Date: " + this.BatchDate.ToString("MM/dd/yyyy")
				+ "   Adjustments: " + drBatch["TotalAdjustments"].ToString() + "   Amount: " + Convert.ToDecimal(drBatch["TotalAmount"]).ToString("C");

			this.ShowResidents(this.dsDetail.Tables["Residents"]);

			DataTable dtDetail = this.dsDetail.Tables["ManualAdjustmentDetail"];
			string[] shown = { "LastName", "FirstName", "TransDate", "Description", "InvoiceNum", "ServiceDate", "ChargeAmount" };
			this.ShowEntries(dtDetail, "ProcessManualAdjustmentDetailID", shown, "ChargeAmount", "TransDate");
			decimal Amount = 0;
			foreach (DataRow dr in dtDetail.Rows)
			{
				Amount += Convert.ToDecimal(dr["ChargeAmount"]);
			}
			this.lblTotals.Text = "Entered: " + dtDetail.Rows.Count.ToString() + " adjustments, " + Amount.ToString("C");
			Cursor.Current = Cursors.Default;
		}

		#region Component Designer generated code
		/// <summary>
		/// The amount beside the resident; Add moves right to make room for it.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblAmount
			// 
			this.lblAmount.AutoSize = true;
			this.lblAmount.Location = new System.Drawing.Point(350, 44);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(46, 13);
			this.lblAmount.Text = "Amount:";
			// 
			// txtAmount
			// 
			this.txtAmount.AccessibleName = "Amount";
			this.txtAmount.Location = new System.Drawing.Point(404, 40);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(90, 21);
			this.txtAmount.TabIndex = 3;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(504, 36);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.dgDetail.AccessibleName = "Manual Adjustments";
			// 
			// PanelManualAdjustmentEntry
			// 
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.txtAmount);
			this.DeletePrompt = "Delete this adjustment?";
			this.DeleteCaption = "Manual Adjustment Batch";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The amount typed is the adjustment (negative lowers the resident's balance); a charge kind
		/// first picks the charge line it adjusts.
		/// </summary>
		protected override void AddEntries()
		{
			decimal Amount;
			if (!decimal.TryParse(this.txtAmount.Text.Replace("$", ""), System.Globalization.NumberStyles.Currency, null, out Amount) || Amount == 0)
			{
				MessageBox.Show("Amount required");
				return;
			}
			int ARID = 0;
			int XREFInsuranceServiceLocationID = 0;
			string Description = this.Kind;
			if (this.PicksCharge)
			{
				FormARSelect frm = new FormARSelect();
				frm.Initialize((int)this.cmbResident.SelectedValue);
				frm.ShowDialog(this.ParentForm);
				if (frm.ARID == 0)
					return;
				ARID = frm.ARID;
				Description += " - " + frm.Service;
				// A charge whose payor bills by rate/category code: the adjustment goes to the code chosen (Cancel: the charge's own)
				if (frm.ShowCodeOption == 1)
				{
					frmSelectRateCat frmRateCat = new frmSelectRateCat();
					frmRateCat.Initialize(ARID, 0);
					string TripleName = frm.TripleName;
					if (frmRateCat.ShowDialog(this.ParentForm) == DialogResult.OK)
					{
						XREFInsuranceServiceLocationID = frmRateCat.XREFInsuranceServiceLocationID;
						TripleName = frmRateCat.TripleName;
					}
					Description += " (" + TripleName + ")";
				}
			}
			if (this.SaveAdjustment((int)this.cmbResident.SelectedValue, ARID, Amount, Description, XREFInsuranceServiceLocationID) >= 0)
			{
				this.txtAmount.Text = "";
				this.RefreshDetail();
			}
		}

		/// <summary>
		/// One new line of the batch, dated the batch's entry date. -74: a closed transaction period.
		/// </summary>
		protected int SaveAdjustment(int EpisodeID, int ARID, decimal Amount, string Description, int XREFInsuranceServiceLocationID)
		{
			DataSet myDataSet = new DataSet("DetailDS");
			DataTable myDetail = new DataTable("DetailRecord");
			myDetail.Columns.Add(new DataColumn("ProcessManualAdjustmentDetailID", typeof(Int32)));
			myDetail.Columns.Add(new DataColumn("ProcessManualAdjustmentID", typeof(Int32)));
			myDetail.Columns.Add(new DataColumn("EpisodeID", typeof(Int32)));
			myDetail.Columns.Add(new DataColumn("ARID", typeof(Int32)));
			myDetail.Columns.Add(new DataColumn("ChargeAmount", typeof(decimal)));
			myDetail.Columns.Add(new DataColumn("AllowanceAmount", typeof(decimal)));
			myDetail.Columns.Add(new DataColumn("Description", typeof(string)));
			myDetail.Columns.Add(new DataColumn("UserName", typeof(string)));
			myDetail.Columns.Add(new DataColumn("UserID", typeof(Int32)));
			myDetail.Columns.Add(new DataColumn("OverRideUser", typeof(Int32)));
			myDetail.Columns.Add(new DataColumn("TransDate", typeof(DateTime)));
			myDetail.Columns.Add(new DataColumn("XREFInsuranceServiceLocationID", typeof(Int32)));
			myDataSet.Tables.Add(myDetail);

			DataRow toInsert = myDetail.NewRow();
			toInsert["ProcessManualAdjustmentDetailID"] = 0;
			toInsert["ProcessManualAdjustmentID"] = this.ProcessManualAdjustmentID;
			toInsert["EpisodeID"] = EpisodeID;
			toInsert["ARID"] = ARID;
			toInsert["ChargeAmount"] = Amount;
			// An allowance batch's amount is the allowance's change.
			toInsert["AllowanceAmount"] = this.BatchType == 2 ? Amount : 0;
			toInsert["Description"] = Description;
			toInsert["UserName"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;
			toInsert["UserID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID;
			toInsert["OverRideUser"] = 0;
			toInsert["TransDate"] = this.BatchDate;
			toInsert["XREFInsuranceServiceLocationID"] = XREFInsuranceServiceLocationID;
			myDetail.Rows.Add(toInsert);
			CommonFunctions.TZProcessDataSet(myDataSet, "server", "server");

			int errVal = new Velreto.Server.Billing().ManualAdjustmentDetailUpdate(myDataSet, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			if (errVal == -74)
			{
				MessageBox.Show("Information can not be added to a closed transaction period.");
			}
			else if (errVal < 0)
			{
				MessageBox.Show("Error updating detail record");
			}
			return errVal;
		}

		protected override void DeleteEntry(DataRowView drv)
		{
			new Velreto.Server.Billing().ManualAdjustmentDetailDelete((int)drv["ProcessManualAdjustmentDetailID"],
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}

		protected override void MoveToPost()
		{
			PanelManualAdjustmentPost objPanel = new PanelManualAdjustmentPost();
			this.MoveTo(objPanel);
			objPanel.Initialize(this.ProcessManualAdjustmentID, this, this.BatchType);
		}

		protected override void MoveToBatches()
		{
			PanelSwitch.Show(this.ParentPanel);
			this.ParentPanel.Initialize(this.ProcessManualAdjustmentID);
		}
	}
}
