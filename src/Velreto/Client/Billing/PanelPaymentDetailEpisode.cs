/*
 * Shows one payment batch's detail lines for an episode as paged summary rows, lets the user add,
 * edit and delete them, and saves them back to the billing server. Initialize loads the batch
 * header, the detail rows and the payor and service lists. BuildSummary then groups PaymentDetail
 * into a PaymentSummary table and dvSummary, and DrawPage turns one page of dvSummary into row
 * controls whose events open editors or delete summaries. Every change works on the shared
 * dsPayments set and is followed by a redraw. Back and Next call SaveChanges, which sends the
 * detail rows through LocalUpdatePaymentDetail, and only on success swap the shown panel in the
 * cached PanelList.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.Client;


namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for PanelPaymentDetailEpisode.
	/// </summary>
	public class PanelPaymentDetailEpisode : Velreto.Client.Common.CustomUserControl
	{
		/// <summary>
		/// Batch panel that Back and Cancel put back at PanelList index 0 and reinitialize;
		/// Initialize also sets the Text of its Parent.
		/// </summary>
		public PanelPaymentBatch ParentPanel;
		/// <summary>
		/// Batch key used to load the batch, stamped on every saved row, and passed on when the
		/// parent or posting panel is initialized.
		/// </summary>
		public int ProcessPaymentLogID;

		/// <summary>
		/// Shared working set: the PaymentLog header, the PaymentDetail rows and the PaymentSummary
		/// table built here. It is handed as a whole to the edit, detail, add and payor summary
		/// dialogs.
		/// </summary>
		private DataSet dsPayments;
		/// <summary>
		/// Server payor list plus the two rows added in Initialize; it is only passed to the Add
		/// Payment dialog.
		/// </summary>
		private DataSet dsPayor;
		private DataSet dsService;
		/// <summary>
		/// These filter values seed the Add Payment dialog. Initialize fills them from the batch
		/// header, and each OK from that dialog replaces them with its choices. The 30-day
		/// BeginDate default only holds until Initialize runs.
		/// </summary>
		private string ResidentName = "";
		private string ResidentNumber = "";
		private DateTime BeginDate = DateTime.Today.AddDays(-30);
		private DateTime EndDate = DateTime.Today;
		private int EpisodeID = 0;
		private int DateType = 0;
		private int ServiceGroupID =0;
		private int ServiceID = 0;
		private int PayorID =0;
		private int ExcludeMedicaid=1;
		private int ExcludeMedicare=1;
		private int ShowZero = 0;

		private System.ComponentModel.IContainer components = null;
		private VelretoButton btnCancel;
		private MenuButton btnAdd;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem addPaymentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addNonARToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblTransDate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblBatchNum;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Read from the batch header; it is shown in lblTransDate and is used as the ServiceDate
		/// of every resident-fund row added later.
		/// </summary>
		private DateTime TransDate;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblTotalResident;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Sorted view over PaymentSummary, recreated by each BuildSummary. It is null until the
		/// first BuildSummary, so DrawPage and the page recount cannot run before it.
		/// </summary>
		private DataView dvSummary;
		/// <summary>
		/// Read from the batch header. Only the value 1 lets BuildSummary merge neighbouring detail
		/// rows; any other value gives one summary line per detail row.
		/// </summary>
		private int SummaryMode=0;
		/// <summary>
		/// One-based page number; it follows vScrollBar1.Value, whose Minimum is 1.
		/// </summary>
		private int DisplayPage = 1;
		/// <summary>
		/// Rows per page, used both for the row offset in DrawPage and for the page count.
		/// </summary>
		private int RecordsperPage = 18;
		private VelretoButton btnBack;
		private VelretoButton btnNext;
		private System.Windows.Forms.Label lblTotalNonResident;
		/// <summary>
		/// Set by BuildSummary and by the delete handler; it is also the scroll bar Maximum when
		/// there is more than one page.
		/// </summary>
		private int NumPages;
		private VScrollBar vScrollBar1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private VelretoButton btnPayorSummary;

		public PanelPaymentDetailEpisode()
		{
			InitializeComponent();
            
		}
		/// <summary>
		/// Always reports edit mode.
		/// </summary>
		public bool CheckEditMode()
        {
            return true;
        }

		public void Initialize(PanelPaymentBatch ParentPanel, int ProcessPaymentLogID)
		{
			// Both fields are stored before the access check, so they hold the batch even when the
			// panel ends up hidden.
			this.ProcessPaymentLogID = ProcessPaymentLogID;
			this.ParentPanel = ParentPanel;

			// Without read-write access to the detail screen, the panel stays hidden and nothing
			// is loaded.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Process Payment Detail Standard", "", 0, true)> (int)AccessLevel.READ_WRITE) 
			{
				this.Visible = false;
				return;
			}
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Process Payment Detail Standard");
			Cursor.Current = Cursors.WaitCursor;

			this.ParentPanel.Parent.Text = "Payment Processing Detail";

			//Get this batch
			Velreto.Server.Billing WebQuery = new Velreto.Server.Billing();
			// This is 300000 ms, which is five minutes for loading the batch.
			WebQuery.Timeout = 300000;
			// Each server call gets its own key from GenerateKey. The first call returns the batch
			// data set; the second returns the payor list.
			dsPayments = WebQuery.GetPaymentDetailEpisode(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dsPayor = WebQuery.GetPaymentPayors(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Adds two payor choices that the server list does not return. ID 0 " All" matches the
			// 0 defaults used for PayorID and ServiceID.
			DataRow r = dsPayor.Tables["PaymentPayor"].NewRow();
			r["InsuranceID"] = 4;
			r["Name"] = "Private/Monthly Income";
			dsPayor.Tables["PaymentPayor"].Rows.Add(r);

			DataRow dr = dsPayor.Tables["PaymentPayor"].NewRow();
			dr["InsuranceID"] = 0;
			dr["Name"] = " All";
			dsPayor.Tables["PaymentPayor"].Rows.Add(dr);

			// The service table from BillingUtil is wrapped in a new set, and the lines below
			// expect it to be named "Service".
			dsService = new DataSet("ServiceDS");
			dsService.Tables.Add(BillingUtil.GetServiceList());

			DataRow r1= dsService.Tables["Service"].NewRow();
			r1["ServiceID"] = 0;
			r1["ServiceIDName"] = " All";
			dsService.Tables["Service"].Rows.Add(r1);

			// The batch header row is required. An empty PaymentLog table throws here.
			DataRow row =dsPayments.Tables["PaymentLog"].Rows[0];
			ResidentName = row["ResidentName"].ToString();
			ResidentNumber = row["ResidentNumber"].ToString();
			// The direct (int) casts need Int32 columns with values; a null header field throws
			// here.
			EpisodeID =(int)row["EpisodeID"];
			// The dates come through their string form and DateTime.Parse, so they are read in the
			// current culture.
			TransDate = DateTime.Parse(row["TransDate"].ToString());
			DateType = (int)row["DateType"];
			BeginDate = DateTime.Parse(row["StartDate"].ToString());
			EndDate = DateTime.Parse(row["EndDate"].ToString());
			// ServiceGroupID, ServiceID and both exclusion flags are reset to fixed values on each
			// Initialize, while PayorID and ShowZero come from the header.
			ServiceGroupID = 0;
			ServiceID= 0;
			PayorID = (int)row["PayorID"]; 
			ExcludeMedicaid=1;
			ExcludeMedicare=1;
			ShowZero = (int)row["ShowZero"];
			SummaryMode =(int)row["SummaryMode"];

			lblBatchNum.Text = row["ProcessPaymentLogID"].ToString();
			lblTransDate.Text = TransDate.ToString("MM/dd/yyyy");
			// The non-resident total starts from the header's GLAmount; only the Add Non-AR dialog
			// changes it later.
			lblTotalNonResident.Text = Convert.ToDecimal(row["GLAmount"]).ToString("C");
			
			// The summary must be built before drawing, because DrawPage reads dvSummary.
			BuildSummary();
			DrawPage();

			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		private bool SaveChanges()
		{
			// Builds a table with the columns the server update takes, copies the qualifying
			// PaymentDetail rows into it and sends it. Returns true for a result of zero or more.
			// Any negative result returns false, after a message or, for -2, after the takeover
			// question.
			DataSet ds = new DataSet();
			DataTable dtPayDetail = new DataTable("ProcessPaymentDetail");
			dtPayDetail.Columns.Add("ProcessPaymentLogID", typeof(System.Int32));
			dtPayDetail.Columns.Add("ARID", typeof(System.Int32));
			dtPayDetail.Columns.Add("Amount", typeof(System.Decimal));
			dtPayDetail.Columns.Add("FullFlag", typeof(System.Int32));
			dtPayDetail.Columns.Add("PendCode1", typeof(System.String));
			dtPayDetail.Columns.Add("PendCode2", typeof(System.String));
			dtPayDetail.Columns.Add("PendCode3", typeof(System.String));
			dtPayDetail.Columns.Add("ClaimReferenceNumber", typeof(System.String));
			dtPayDetail.Columns.Add("Notes", typeof(System.String));
			dtPayDetail.Columns.Add("NoteFlag", typeof(System.Int32));
			dtPayDetail.Columns.Add("xPaymentPendStatusID", typeof(System.Int32));
			dtPayDetail.Columns.Add("RFFlag", typeof(System.Int32));
			dtPayDetail.Columns.Add("CheckNumber", typeof(System.String));
			dtPayDetail.Columns.Add("GLAccount", typeof(System.String));
			dtPayDetail.Columns.Add("GLAccountID", typeof(System.Int32));
			ds.Tables.Add(dtPayDetail);

			// Only PaymentDetail is sent; PaymentSummary is display data. Rows removed by the
			// delete handler are no longer in the table, so they are not sent.
			foreach(DataRow drPayDetail in dsPayments.Tables["PaymentDetail"].Rows)
			{
				// Only rows with a note or a nonzero amount are sent, so a zero-amount row keeps
				// its note.
				if((int)drPayDetail["NoteFlag"]==1 || Convert.ToDecimal(drPayDetail["Amount"])!=0)
				{
					DataRow r = ds.Tables["ProcessPaymentDetail"].NewRow();
					r["ProcessPaymentLogID"] = ProcessPaymentLogID;
					r["ARID"] = drPayDetail["ARID"];
					r["Amount"] = drPayDetail["Amount"];
					r["FullFlag"] = drPayDetail["FullFlag"];
					r["PendCode1"] = drPayDetail["PendCode1"];
					r["PendCode2"] = drPayDetail["PendCode2"];
					r["PendCode3"] = drPayDetail["PendCode3"];
					r["ClaimReferenceNumber"] = drPayDetail["ClaimReferenceNumber"];
					r["Notes"] = drPayDetail["Notes"];
					r["NoteFlag"] = drPayDetail["NoteFlag"];
					r["xPaymentPendStatusID"] = drPayDetail["xPaymentPendStatusID"];
					r["RFFlag"] = (int)drPayDetail["RFFlag"];
					r["CheckNumber"] = drPayDetail["CheckNumber"];
					// ToString turns a null GLAccount into an empty string before it is stored.
					r["GLAccount"] = drPayDetail["GLAccount"].ToString();
					r["GLAccountID"] = drPayDetail["GLAccountID"];
					ds.Tables["ProcessPaymentDetail"].Rows.Add(r);
				}
			}
			// The first attempt passes OverrideUser 0, so a batch held by another user comes back
			// as -2 and is not taken over.
			int iResults = LocalUpdatePaymentDetail(ds,0);

			if(iResults <0)
			{
				// -900 and -2 are the server results handled here. After -2, the same data is sent
				// again with OverrideUser set to 1 to take control of the batch.
				if(iResults == -900)
				{
					MessageBox.Show("This payment batch is in a state that can not be updated.");
					return false;
				}
				else if(iResults == -2)
				{
					if(MessageBox.Show("Another User has control of this batch. Would you like to take control?","Payment Batch",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
					{
						// Sends the same row set again, this time with OverrideUser 1.
						iResults = LocalUpdatePaymentDetail(ds,1);
						if(iResults<0)
						{
							MessageBox.Show("Error updating payment batch.");
							return false;;
						}
						else
						{
							return true;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					MessageBox.Show("Error updating payment batch.");
					return false;
				}
			}
			else
				return true;

			
		}

		/// <summary>
		/// Sends the rows in chunks of 8000. The first chunk goes through UpdatePaymentDetail, and
		/// a nonzero result stops before any append. Later chunks go through
		/// UpdatePaymentDetailAppend. Example: 17000 rows are sent as 0–7999, 8000–15999 and
		/// 16000–16999, so one update and two appends.
		/// </summary>
		private int LocalUpdatePaymentDetail(DataSet dsUpdate,int OverrideUser)
		{
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing WebQuery = new Velreto.Server.Billing();
			// Clone copies only the schema, so dsTemp starts empty with the same
			// ProcessPaymentDetail columns.
			DataSet dsTemp = dsUpdate.Clone();

			int PersistRecords=8000;
			int Counter = 0;
			int Wall=0;

			if(dsUpdate.Tables["ProcessPaymentDetail"].Rows.Count>0)
			{
				// Wall is the first row index of the next chunk; the loop ends once it reaches the
				// row count.
				while(Wall < dsUpdate.Tables["ProcessPaymentDetail"].Rows.Count)
				{
					for(int i=Counter*PersistRecords;i<(Counter+1)*PersistRecords;i++)
					{
						if(i>=dsUpdate.Tables["ProcessPaymentDetail"].Rows.Count)
							break;
						// ImportRow copies the row's values into the chunk table.
						dsTemp.Tables["ProcessPaymentDetail"].ImportRow(dsUpdate.Tables["ProcessPaymentDetail"].Rows[i]);
					}
					if(Counter==0)
					{
						int iResults = WebQuery.UpdatePaymentDetail(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, OverrideUser, dsTemp, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						Cursor.Current = Cursors.Default;
						// Only the first chunk's result is checked. The append results are not
						// read, so the method returns 0 once the first chunk returned 0.
						if(iResults !=0)
						{
							return iResults;
						}
					}
					else
					{
						WebQuery.UpdatePaymentDetailAppend(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, OverrideUser, dsTemp, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					}
					// The chunk table is emptied so that each call carries only its own chunk.
					dsTemp.Tables["ProcessPaymentDetail"].Clear();
					Counter = Counter+1;
					Wall = Counter*PersistRecords;
				}
			}
			else
			{
				// With no rows, one update call is still made, so lock and state results are still
				// returned for an empty batch.
				int iResults = WebQuery.UpdatePaymentDetail(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, OverrideUser, dsUpdate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				Cursor.Current = Cursors.Default;
				if(iResults !=0)
				{
					return iResults;
				}
			}
			Cursor.Current = Cursors.Default;
			return 0;
		}

		public void DrawPage()
		{
			// Draws the page DisplayPage of dvSummary into panel1 as CtrlPaymentDetailEpisode
			// rows, so BuildSummary must have run first.
			Cursor.Current = Cursors.WaitCursor;

			// Always takes index 0 because each Remove shifts the rest down. Every control is
			// disposed as well as removed.
			for(int i=panel1.Controls.Count;i>0;i--)
			{
				try
				{
					Control c = panel1.Controls[0];
					panel1.Controls.Remove(c);
					c.Dispose();
				}
				catch{}
			}
			panel1.Controls.Clear();
			// Layout is suspended while the page's row controls are added, then resumed once.
			panel1.SuspendLayout();

			for(int i=0;i<RecordsperPage;i++)
			{
				// Page offset: page 2 shows summary rows 18 to 35. Slots past the end of the view
				// are left empty.
				if(RecordsperPage*(DisplayPage-1) + i< dvSummary.Count)
				{
					DataRowView drv = dvSummary[RecordsperPage*(DisplayPage-1) + i];
					// The SummaryID is passed as the first constructor argument. The handlers
					// below read it back as the ARID of their event args and look it up in the
					// PaymentSummary key.
					CtrlPaymentDetailEpisode ctrlPayment = new CtrlPaymentDetailEpisode((int)drv["SummaryID"], drv["InvoiceNum"].ToString(), (DateTime)drv["ServiceStartDate"], (DateTime)drv["ServiceEndDate"], drv["ServiceName"].ToString(), Convert.ToDecimal(drv["Balance"]), Convert.ToDecimal(drv["Amount"]), (int)drv["NoteFlag"], (int)drv["ResidentID"], drv["ResidentName"].ToString(), (int)drv["RFFlag"]);
					panel1.Controls.Add(ctrlPayment);
					// Rows are stacked by index times control height inside panel1.
					ctrlPayment.Location = new System.Drawing.Point(0, i*ctrlPayment.Height);
					ctrlPayment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
					// Width is matched to panel1 here, and the right anchor keeps it matched when
					// the panel resizes.
					ctrlPayment.Width = panel1.Width;
					// Handlers are attached to each new control; the old controls were disposed
					// above, so no duplicate subscriptions remain.
					ctrlPayment.OnDeleteSummary +=new CtrlPaymentDetailEpisode.DeleteSummaryEventHandler(crc_OnDeleteSummary);
					ctrlPayment.OnEditDetails +=new CtrlPaymentDetailEpisode.EditDetailsEventHandler(crc_OnEditDetails);
					ctrlPayment.OnDetailClick += new CtrlPaymentDetailEpisode.DetailClickEventHandler(crc_OnDetailClick);
				}
			}
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			Cursor.Current = Cursors.Default;
		}

		private void crc_OnDetailClick(object PaymentSummaryControl, EditDetailsEventArgs DetailArgs)
		{
			// The local ResidentName hides the field of the same name, so the field keeps its
			// value. The clicked summary gives the resident, and frmBillingDetails opens modally
			// with that resident and the whole dsPayments set.
			int ResidentID=0;
			string ResidentName="";
			DataRow r = dsPayments.Tables["PaymentSummary"].Rows.Find(DetailArgs.ARID);
			ResidentID = (int)r["ResidentID"];
			ResidentName = r["ResidentName"].ToString();

			frmBillingDetails frm = new frmBillingDetails();
			frm.Initialize(ResidentID, ResidentName, dsPayments);
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(this.ParentForm);
			
		}
		private void crc_OnEditDetails(object PaymentSummaryControl, EditDetailsEventArgs EditArgs)
		{
			// EditArgs.ARID holds a SummaryID here. An unknown ID does nothing, and a cancelled
			// dialog leaves the page as it is.
			DataRow r = dsPayments.Tables["PaymentSummary"].Rows.Find(EditArgs.ARID);
			if(r!=null)
			{
				// Rows added from RFTab carry the EpisodeID in RFFlag, while others carry 0, so
				// they open the resident-fund editor.
				if((int)r["RFFlag"]>=1)
				{
					frmPaymentRFEdit frm = new frmPaymentRFEdit();
					// The resident-fund editor takes the data set first and the ID second, while
					// frmEditPayment below takes them the other way round.
					frm.Initialize(dsPayments, EditArgs.ARID);
					frm.StartPosition = FormStartPosition.CenterParent;
					frm.ShowDialog(this.ParentForm);

					if(frm.DialogResult == DialogResult.OK)
					{
						BuildSummary();
						DrawPage();
					}
				}
				else
				{
					frmEditPayment frm = new frmEditPayment();
					// Only an OK result rebuilds the summaries from the edited details and redraws
					// the page.
					frm.Initialize(EditArgs.ARID, dsPayments);
					frm.StartPosition = FormStartPosition.CenterParent;
					frm.ShowDialog(this.ParentForm);

					if(frm.DialogResult == DialogResult.OK)
					{
						BuildSummary();
						DrawPage();
					}
				}
			}
		}
		private void crc_OnDeleteSummary(object PaymentSummaryControl, EditDetailsEventArgs DeleteArgs)
		{
			// Detail rows are found through the SummaryID that BuildSummary wrote into
			// PaymentDetail, so the summary and all its merged detail rows go together.
			DataView dv = new DataView(dsPayments.Tables["PaymentDetail"], "SummaryID="+DeleteArgs.ARID.ToString(), "", DataViewRowState.CurrentRows);
			// Goes backwards because a CurrentRows view drops each removed row, and removing from
			// the end keeps the lower indexes valid.
			for(int i=dv.Count-1;i>=0;i--)
			{
				dsPayments.Tables["PaymentDetail"].Rows.Remove(dv[i].Row);
			}

			DataRow r = dsPayments.Tables["PaymentSummary"].Rows.Find(DeleteArgs.ARID);
			// The label was formatted with "C", so it is parsed back as currency and the removed
			// summary's amount is subtracted.
			Decimal TotalRes = decimal.Parse(this.lblTotalResident.Text, System.Globalization.NumberStyles.Currency)-Convert.ToDecimal(r["Amount"]);

			if(r!=null)
			{
				// dvSummary is a CurrentRows view over this table, so the removed row drops out of
				// it without a rebuild.
				dsPayments.Tables["PaymentSummary"].Rows.Remove(r);
			}

			lblTotalResident.Text = TotalRes.ToString("C");

			// This is the same page recount as in BuildSummary, because the summary row is removed
			// here without a rebuild.
			NumPages = dvSummary.Count/RecordsperPage;
			if(dvSummary.Count%RecordsperPage>0)
				NumPages++;
			if(NumPages<=1)
			{
				vScrollBar1.Enabled=false;
			}
			else
			{
				vScrollBar1.Enabled=true;
				vScrollBar1.Maximum = NumPages;
			}

			if(NumPages<DisplayPage && DisplayPage>1)
				DisplayPage=NumPages;

			// The redraw uses the corrected DisplayPage. vScrollBar1.Value is not changed here.
			DrawPage();
		}

		/// <summary>
		/// Rebuilds PaymentSummary from PaymentDetail and points each detail row's SummaryID at its
		/// summary. With SummaryMode 1, a non-resident-fund row joins the open summary when
		/// InvoiceNum, ServiceID and ResidentID match and its ServiceDate is within one day of the
		/// summary's span. Dates 3, 4 and 5 become one line from 3 to 5, and a row dated 7 starts a
		/// new line.
		/// </summary>
		private void BuildSummary()
		{
			Cursor.Current = Cursors.WaitCursor;

			// The first call creates PaymentSummary; later calls empty it. SummaryIDs are given
			// out again on each rebuild, so every caller redraws right after to drop controls that
			// hold old IDs.
			if(dsPayments.Tables.Contains("PaymentSummary"))
			{
				dsPayments.Tables["PaymentSummary"].Clear();
			}
			else
			{
				DataTable dt = new DataTable("PaymentSummary");
				dt.Columns.Add("SummaryID", typeof(System.Int32));
				dt.Columns["SummaryID"].AutoIncrement = true;
				dt.Columns["SummaryID"].AutoIncrementSeed = 1;
				dt.Columns["SummaryID"].AutoIncrementStep = 1;
				dt.Columns.Add("ServiceStartDate", typeof(System.DateTime));
				dt.Columns.Add("ServiceEndDate", typeof(System.DateTime));
				dt.Columns.Add("Balance", typeof(System.Decimal));
				dt.Columns.Add("Amount", typeof(System.Decimal));
				dt.Columns.Add("ServiceID", typeof(System.Int32));
				dt.Columns.Add("ServiceName", typeof(System.String));
				dt.Columns.Add("NoteFlag", typeof(System.Int32));
				dt.Columns.Add("InvoiceNum", typeof(System.String));
				dt.Columns.Add("ResidentName", typeof(System.String));
				dt.Columns.Add("ResidentID", typeof(System.Int32));
				dt.Columns.Add("RFFlag", typeof(System.Int32));
				dsPayments.Tables.Add(dt);
				// PaymentDetail gets its SummaryID link and PaymentSummary gets its key only once.
				// Rows.Find in the event handlers depends on this key.
				dsPayments.Tables["PaymentDetail"].Columns.Add(new DataColumn("SummaryID", typeof(System.Int32)));
				dsPayments.Tables["PaymentSummary"].PrimaryKey = new DataColumn[] {dsPayments.Tables["PaymentSummary"].Columns["SummaryID"]};
			}

			// The sort order is what makes merging work. Rows that can join sit next to each
			// other, in date order, so only the open summary row needs checking.
			DataView dv = new DataView(dsPayments.Tables["PaymentDetail"], "", "InvoiceNum, ResidentID, ServiceID, ServiceDate", DataViewRowState.CurrentRows);

			// Sums every detail Amount in the view, whether the row merged or started a new
			// summary.
			decimal TotalResident = 0;
			// True once dr holds an open summary that has not yet been added to the table.
			bool Added = false;
			// NewRow already assigns the auto-increment SummaryID, so detail rows can copy it
			// before the summary row is added to the table.
			DataRow dr = dsPayments.Tables["PaymentSummary"].NewRow();
			// Holds the ARIDs whose Balance is already in the open summary.
			Hashtable htBegin = new Hashtable();

			foreach(DataRowView row in dv)
			{
                if(Added)
				{
					// A merge needs mode 1, a non-resident-fund incoming row, and the same
					// ServiceID and InvoiceNum; ResidentID and the date window are tested below.
					if(SummaryMode==1 &&  (int)row["RFFlag"]==0 &&  (int)dr["ServiceID"] == (int)row["ServiceID"] && dr["InvoiceNum"].ToString() == row["InvoiceNum"].ToString())
					{
						if(DateTime.Compare(((DateTime)dr["ServiceStartDate"]).AddDays(-1), (DateTime)row["ServiceDate"])<=0)
						{
							// Upper edge of the window. Example: with an open summary from 3 to 5,
							// a row dated 6 passes because 6 is not after 5 plus one day, and the
							// end becomes 6.
							if(DateTime.Compare(((DateTime)dr["ServiceEndDate"]).AddDays(1), (DateTime)row["ServiceDate"])>=0
								&& (int)dr["ResidentID"] == (int)row["ResidentID"])
							{
								// Several detail rows can share one ARID. Balance is added once
								// per ARID and Amount once per row. Example: two rows on ARID 5
								// with balance 100 and amounts 30 and 20 give balance 100 and
								// amount 50.
								if(!htBegin.ContainsKey((int)row["ARID"]))
								{
									dr["Balance"] = Convert.ToDecimal(dr["Balance"]) + Convert.ToDecimal(row["Balance"]);
									htBegin.Add((int)row["ARID"], (int)row["ARID"]);
								}
								// The span only widens. With the date sort, the start stays put
								// and the end moves forward.
								if(DateTime.Compare((DateTime)dr["ServiceStartDate"], (DateTime)row["ServiceDate"])>0)
									dr["ServiceStartDate"] = (DateTime)row["ServiceDate"];
								if(DateTime.Compare((DateTime)dr["ServiceEndDate"], (DateTime)row["ServiceDate"])<0)
									dr["ServiceEndDate"] = (DateTime)row["ServiceDate"];
								dr["Amount"] = Convert.ToDecimal(dr["Amount"]) + Convert.ToDecimal(row["Amount"]);
								TotalResident = TotalResident + Convert.ToDecimal(row["Amount"]);
								// SummaryID is not a sort column of dv, so writing it through the
								// view does not reorder the rows being looped over.
								row["SummaryID"] = (int)dr["SummaryID"];
								if((int)row["NoteFlag"] ==1)
								{
									dr["NoteFlag"] = 1;
								}
								// Skips the code below so that the merged row does not start a
								// summary of its own.
								continue;
							}
						}
					}

					// The row does not join the open summary, so that summary is stored and a
					// fresh one is started from this row.
					dsPayments.Tables["PaymentSummary"].Rows.Add(dr);
					dr = dsPayments.Tables["PaymentSummary"].NewRow();
				}
				// A new summary starts from this row alone: its dates, balance, amount and flags
				// are all copied from it.
				dr["ServiceStartDate"] = (DateTime)row["ServiceDate"];
				dr["ServiceEndDate"] = (DateTime)row["ServiceDate"];
				dr["ServiceName"] = row["ServiceName"].ToString();
				dr["Balance"] = Convert.ToDecimal(row["Balance"]);
				// The ARID set belongs to one summary only, so it restarts with each new one.
				htBegin.Clear();
				htBegin.Add((int)row["ARID"], (int)row["ARID"]);

				dr["Amount"] = Convert.ToDecimal(row["Amount"]);
				TotalResident = TotalResident + Convert.ToDecimal(row["Amount"]);
				dr["ServiceID"] = (int)row["ServiceID"];
				dr["NoteFlag"] = (int)row["NoteFlag"];
				row["SummaryID"] = (int)dr["SummaryID"];
				dr["InvoiceNum"] = row["InvoiceNum"].ToString();
				dr["ResidentID"] = (int)row["ResidentID"];
				dr["ResidentName"] = row["ResidentName"].ToString();
				dr["RFFlag"] = (int)row["RFFlag"];
				
				if(!Added)
					Added = true;
			}

			// This stores the last open summary. With no detail rows, nothing is stored and the
			// total shows zero.
			if(Added)
			{
				dsPayments.Tables["PaymentSummary"].Rows.Add(dr);
			}

			// The display order differs from the grouping order: it uses ResidentName where the
			// grouping used ResidentID.
			dvSummary = new DataView(dsPayments.Tables["PaymentSummary"], "", "InvoiceNum, ResidentName, ServiceStartDate, ServiceName", DataViewRowState.CurrentRows);

			lblTotalResident.Text =TotalResident.ToString("C");

			// Page count rounds up: 37 summaries at 18 per page give 3 pages. The scroll bar has
			// Minimum 1 and LargeChange 1, so setting Maximum to NumPages lets Value reach the
			// last page.
			NumPages = dvSummary.Count/RecordsperPage;
			if(dvSummary.Count%RecordsperPage>0)
				NumPages++;
			if(NumPages<=1)
			{
				vScrollBar1.Enabled=false;
			}
			else
			{
				vScrollBar1.Enabled=true;
				vScrollBar1.Maximum = NumPages; 
			}

			// Pulls the current page back when the list shrinks. With zero summaries NumPages is
			// 0, and the DisplayPage>1 test keeps the page at 1.
			if(NumPages<DisplayPage && DisplayPage>1)
				DisplayPage=NumPages;

			Cursor.Current = Cursors.Default;
		}






		/// <summary>
		/// Reinitializing the parent panel reloads the batch from the server, so local edits in
		/// dsPayments are dropped. PanelList keeps the shown panel at index 0, and it is hidden and
		/// replaced.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
			{
				// PanelList is the cached list of shown panels that this control shares with the
				// other panels.
				ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
				if(PanelList.Count >0)
				{
					((Control)PanelList[0]).Visible =false;
					PanelList.RemoveAt(0);
				}

				// This panel is hidden and removed from the list here. The parent panel is
				// re-added and reloaded from the server.
				PanelList.Add(ParentPanel);
				ParentPanel.Initialize(ProcessPaymentLogID);
			}
		}

		private void addPaymentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			// The dialog opens with the current filter values, the payor and service lists and the
			// shared dsPayments set.
			frmPaymentDetailEpisode frm = new frmPaymentDetailEpisode();
			frm.Intialize(dsService, dsPayor, this.dsPayments, this.EpisodeID, ResidentNumber, ResidentName, DateType, BeginDate, EndDate, ServiceGroupID, ServiceID, PayorID, ExcludeMedicaid, ExcludeMedicare, ShowZero);
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(this.ParentForm);

			if(frm.DialogResult == DialogResult.OK)
			{
				// The dialog's filter choices are kept so the next Add opens with them.
				this.EpisodeID = frm.EpisodeID;
				this.ResidentName = frm.ResidentName;
				this.ResidentNumber = frm.ResidentNumber;
				this.DateType = frm.DateType;
				this.BeginDate = frm.dtBeginDate;
				this.EndDate = frm.dtEndDate;
				this.ServiceGroupID =frm.ServiceGroupID;
				this.ServiceID = frm.ServiceID;
				this.PayorID = frm.PayorID;
				this.ExcludeMedicaid=frm.ExcludeMedicaid;
				this.ExcludeMedicare = frm.ExcludeMedicare;
				this.ShowZero = frm.ShowZero;

				int ResidentID = frm.ResidentID;

				// Copy takes the dialog's data and schema, so the rows below are read from this
				// copy and not from the dialog's own set.
				DataSet dsActive = frm.dsData.Copy();


				foreach(DataRow dr in dsActive.Tables["PaymentDetail"].Rows)
				{
					// Only rows flagged IsCounted in the dialog's data become new detail rows.
					// ProcessPaymentDetailID 0 marks them as new.
					if((int)dr["IsCounted"]!=0)
					{
						// Payment rows get RFFlag 0 and FullFlag 0. They therefore open in
						// frmEditPayment and, in mode 1, can merge with other rows.
						DataRow r = dsPayments.Tables["PaymentDetail"].NewRow();
						r["ARID"] = (int)dr["ARID"];
						r["ResidentName"] = dr["ResidentName"].ToString();
						r["ServiceDate"] = (DateTime)dr["ServiceDate"];
						r["ServiceID"] = (int)dr["ServiceID"];
						r["ServiceName"] = dr["ServiceName"].ToString();
						r["ProcessPaymentDetailID"] = 0;
						r["Amount"]= Convert.ToDecimal(dr["Amount"]);
						r["FullFlag"] = 0;
						r["NoteFlag"] = (int)dr["NoteFlag"];
						r["PendCode1"] = dr["PendCode1"].ToString();
						r["PendCode2"] = dr["PendCode2"].ToString();
						r["PendCode3"] = dr["PendCode3"].ToString();
						r["ClaimReferenceNumber"] = dr["ClaimReferenceNumber"].ToString();
						r["Notes"] = dr["Notes"].ToString();
						r["xPaymentPendStatusID"] = (int)dr["xPaymentPendStatusID"];
						r["CheckNumber"] = dr["CheckNumber"].ToString();
						r["ResidentID"] = (int)dr["ResidentID"];
						r["Balance"] = Convert.ToDecimal(dr["Balance"]);
						r["Payor"] = dr["Payor"].ToString();
						r["InvoiceNum"] = dr["InvoiceNum"].ToString();
						r["RFFlag"] = 0;
						r["GLAccount"] = dr["GLAccount"];
						r["GLAccountID"] = dr["GLAccountID"];
						dsPayments.Tables["PaymentDetail"].Rows.Add(r);
					}
				}
				if(dsActive.Tables.Contains("RFTab"))
				{
					// Resident-fund rows use FundTransactionID as ARID, ServiceID 0 and InvoiceNum
					// "ResFund". RFFlag is EpisodeID, so in SummaryMode 1 they never merge with
					// other rows.
					foreach(DataRow dr in dsActive.Tables["RFTab"].Rows)
					{
						DataRow r = dsPayments.Tables["PaymentDetail"].NewRow();
						r["ARID"] = (int)dr["FundTransactionID"];
						r["ResidentName"] =this.ResidentName.ToString();
						r["ServiceDate"] = TransDate;
						r["ServiceID"] = 0;
						r["ServiceName"] = dr["FundTransaction"].ToString(); 
						r["ProcessPaymentDetailID"] = 0;
						r["Amount"]= Convert.ToDecimal(dr["Amount"]);
						r["FullFlag"] = 0;
						// A description sets NoteFlag, so the row is saved even when its amount is
						// zero.
						r["NoteFlag"] = (dr["Description"].ToString().Length>0)?1:0;
						r["PendCode1"] = "";
						r["PendCode2"] = "";
						r["PendCode3"] = "";
						r["ClaimReferenceNumber"] ="";
						r["Notes"] = dr["Description"].ToString();
						r["xPaymentPendStatusID"] = (int)dr["XREFInsuranceSpanID"];
						r["CheckNumber"] = "";
						// ResidentID comes from the dialog, while ResidentName comes from the
						// field just updated above.
						r["ResidentID"] = ResidentID;
						r["Balance"] = 0;
						r["Payor"] = "Resident Fund";
						r["InvoiceNum"] = "ResFund";
						r["RFFlag"] =EpisodeID;
						r["GLAccountID"] = 0;
						r["GLAccount"] = "";
						dsPayments.Tables["PaymentDetail"].Rows.Add(r);
					}
				}
				// The new rows only show up after the rebuild, which also reassigns every
				// SummaryID.
				BuildSummary();
				DrawPage();
			}
		}

		private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Redraws only when the scroll ends on a new page, not on every thumb move.
			if(e.Type ==System.Windows.Forms.ScrollEventType.EndScroll  && DisplayPage != vScrollBar1.Value)
			{
				DisplayPage = vScrollBar1.Value;

				DrawPage();
			}
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Leaves the page only when the save succeeded. On any failure or a declined takeover,
			// the user stays here with the edits.
			if(SaveChanges())
			{
				// The panel swap is the same as in Cancel, but it runs after a successful save, so
				// the reloaded batch includes the saved rows.
				ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
				if(PanelList.Count >0)
				{
					((Control)PanelList[0]).Visible =false;
					PanelList.RemoveAt(0);
				}

				PanelList.Add(ParentPanel);
				ParentPanel.Initialize(ProcessPaymentLogID);
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(SaveChanges())
			{
				// The posting panel is added to the same parent and replaces this panel at
				// PanelList index 0.
				PanelPaymentPostStandard PanelPayPost = new PanelPaymentPostStandard();
				PanelPayPost.Dock = System.Windows.Forms.DockStyle.Fill;
				// The posting panel is added to this panel's parent before the list swap hides
				// this panel.
				this.Parent.Controls.Add(PanelPayPost);

				ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
				if(PanelList.Count >0)
				{
					((Control)PanelList[0]).Visible =false;
					PanelList.RemoveAt(0);
				}
				PanelList.Add(PanelPayPost);
				// This panel is passed to the posting panel's Initialize together with the batch
				// ID and the value 2.
				PanelPayPost.Initialize(ProcessPaymentLogID, this, 2);
			}
		}

		private void addNonARToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The dialog gets only the batch ID, not dsPayments, so the resident rows and the
			// resident total stay unchanged.
			frmNonResidentCash frm = new frmNonResidentCash(); 
			frm.Initialize(ProcessPaymentLogID);
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(this.ParentForm);

			if(frm.DialogResult == DialogResult.OK)
			{
				// The dialog returns the full non-resident total, which replaces the label and is
				// not added to it.
				decimal TotalCredit = frm.TotalCredit;
				this.lblTotalNonResident.Text = TotalCredit.ToString("C");
			}
		}

		private void btnPayorSummary_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the current dsPayments, including edits that have not been saved
			// yet.
			frmPayorSummary frm = new frmPayorSummary();
			frm.Initialize(dsPayments);
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(this.ParentForm);
			
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is the container of contextMenuStrip1, so disposing it also disposes that
			// menu.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnAdd = new Velreto.Client.Common.MenuButton();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addPaymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNonARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnPayorSummary = new Velreto.Client.Common.VelretoButton();
			this.lblTransDate = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblBatchNum = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.lblTotalResident = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.lblTotalNonResident = new System.Windows.Forms.Label();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.contextMenuStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(708, 562);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.ContextMenuStrip = this.contextMenuStrip1;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.Icon = "add_24";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(687, 14);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnAdd.ReadOnlyDisabled = true;
			this.btnAdd.Size = new System.Drawing.Size(80, 32);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = false;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPaymentToolStripMenuItem,
            this.addNonARToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(147, 48);
			// 
			// addPaymentToolStripMenuItem
			// 
			this.addPaymentToolStripMenuItem.Name = "addPaymentToolStripMenuItem";
			this.addPaymentToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.addPaymentToolStripMenuItem.Text = "Add Payment";
			this.addPaymentToolStripMenuItem.Click += new System.EventHandler(this.addPaymentToolStripMenuItem_Click);
			// 
			// addNonARToolStripMenuItem
			// 
			this.addNonARToolStripMenuItem.Name = "addNonARToolStripMenuItem";
			this.addNonARToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.addNonARToolStripMenuItem.Text = "Add Non-AR";
			this.addNonARToolStripMenuItem.Click += new System.EventHandler(this.addNonARToolStripMenuItem_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnPayorSummary);
			this.groupBox1.Controls.Add(this.lblTransDate);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lblBatchNum);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.btnAdd);
			this.groupBox1.Location = new System.Drawing.Point(15, 11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(773, 56);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// btnPayorSummary
			// 
			this.btnPayorSummary.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPayorSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPayorSummary.Icon = "calculator_20";
			this.btnPayorSummary.Location = new System.Drawing.Point(639, 14);
			this.btnPayorSummary.Name = "btnPayorSummary";
			this.btnPayorSummary.ReadOnlyDisabled = false;
			this.btnPayorSummary.Size = new System.Drawing.Size(32, 32);
			this.btnPayorSummary.TabIndex = 6;
			this.btnPayorSummary.UseVisualStyleBackColor = false;
			this.btnPayorSummary.Click += new System.EventHandler(this.btnPayorSummary_Click);
			// 
			// lblTransDate
			// 
			this.lblTransDate.AutoSize = true;
			this.lblTransDate.Location = new System.Drawing.Point(326, 24);
			this.lblTransDate.Name = "lblTransDate";
			this.lblTransDate.Size = new System.Drawing.Size(0, 13);
			this.lblTransDate.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(211, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(109, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Transaction Date:";
			// 
			// lblBatchNum
			// 
			this.lblBatchNum.AutoSize = true;
			this.lblBatchNum.Location = new System.Drawing.Point(80, 24);
			this.lblBatchNum.Name = "lblBatchNum";
			this.lblBatchNum.Size = new System.Drawing.Size(0, 13);
			this.lblBatchNum.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Batch #:";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(15, 99);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(755, 457);
			this.panel1.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(12, 572);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(140, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Total Resident Posting:";
			// 
			// lblTotalResident
			// 
			this.lblTotalResident.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTotalResident.AutoSize = true;
			this.lblTotalResident.Location = new System.Drawing.Point(158, 572);
			this.lblTotalResident.Name = "lblTotalResident";
			this.lblTotalResident.Size = new System.Drawing.Size(0, 13);
			this.lblTotalResident.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(264, 572);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(167, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Total Non-Resident Posting:";
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(536, 562);
			this.btnBack.Name = "btnBack";
			this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnBack.ReadOnlyDisabled = false;
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 7;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(622, 562);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.ReadOnlyDisabled = false;
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 8;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblTotalNonResident
			// 
			this.lblTotalNonResident.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTotalNonResident.AutoSize = true;
			this.lblTotalNonResident.Location = new System.Drawing.Point(437, 572);
			this.lblTotalNonResident.Name = "lblTotalNonResident";
			this.lblTotalNonResident.Size = new System.Drawing.Size(0, 13);
			this.lblTotalNonResident.TabIndex = 9;
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Location = new System.Drawing.Point(771, 99);
			this.vScrollBar1.Minimum = 1;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 457);
			this.vScrollBar1.TabIndex = 10;
			this.vScrollBar1.Value = 1;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(15, 83);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "Invoice #";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(94, 83);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Resident Name";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(238, 83);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(69, 13);
			this.label7.TabIndex = 13;
			this.label7.Text = "Service Date";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(370, 83);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "Service";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(486, 83);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(46, 13);
			this.label9.TabIndex = 15;
			this.label9.Text = "Balance";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(556, 83);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 13);
			this.label10.TabIndex = 16;
			this.label10.Text = "Amount";
			// 
			// PanelPaymentDetailEpisode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lblTotalNonResident);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lblTotalResident);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelPaymentDetailEpisode";
			this.Size = new System.Drawing.Size(800, 600);
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
