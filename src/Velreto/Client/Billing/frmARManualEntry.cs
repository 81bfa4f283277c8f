/*
 * Builds a fixed set of line controls, keeps a running total of their amounts, and pushes the
 * master bill date into every line whenever a full date is typed. Save first gathers each line's
 * IsValid message and requires at least one amount. It then copies the lines that have amount text
 * into a new ProcessManualARDetail table, runs the table through TZProcessDataSet and sends it to
 * ProcessManualARDetailUpdate. The form closes with OK only after that call; Cancel closes with
 * Cancel and sends nothing.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// frmARManualEntry
//
// The entry lines of a manual A/R batch for one resident: a bill date for all lines, then one
// ARManualQuickControl a line (bill date, payor, service group, service, amount). The lines read their
// resident from EpisodeID. Save stores the lines that have an amount in the batch.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Quick entry of a resident's manual A/R lines.
	/// </summary>
	public class frmARManualEntry : System.Windows.Forms.Form
	{
		/// <summary>
		/// Five lines stacked 24 pixels apart from y 84 put the last one at 180, above the total at
		/// 212.
		/// </summary>
		private const int LineCount = 5;
		/// <summary>
		/// The resident's episode; the line controls read it when they were given none.
		/// </summary>
		public int EpisodeID;
		private int ProcessManualARID;
		/// <summary>
		/// Holds the line controls in screen order; each line's index plus one is the number its
		/// IsValid receives.
		/// </summary>
		private ArrayList alLines = new ArrayList();
		private System.Windows.Forms.Label lblResident;
		private System.Windows.Forms.Label lblMBillDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcMBillDate;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblTotal;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmARManualEntry(int ProcessManualARID, DateTime BatchDate, int EpisodeID, string ResidentName)
		{
			this.ProcessManualARID = ProcessManualARID;
			this.EpisodeID = EpisodeID;
			InitializeComponent();
			this.lblResident.Text = "Resident: " + ResidentName;
			this.dtpcMBillDate.Text = BatchDate.ToString("MM/dd/yyyy");
			for (int i = 0; i < LineCount; i++)
			{
				ARManualQuickControl line = new ARManualQuickControl();
				line.Location = new System.Drawing.Point(8, 84 + 24 * i);
				line.Name = "line" + (i + 1).ToString();
				line.TabIndex = 10 + i;
				this.Controls.Add(line);
				line.Initialize(ProcessManualARID, BatchDate, EpisodeID);
				// The handler is attached after Initialize, so only later amount changes reach
				// UpdateAmount.
				line.OnUpdateAmount += new ARManualQuickControl.UpdateAmountEventHandler(this.UpdateAmount);
				this.alLines.Add(line);
			}
			// The handler is attached after the date text is set above, so that initial value does
			// not reset the lines.
			this.dtpcMBillDate.DateChanged += new System.EventHandler(this.dtpcMBillDate_DateChanged);
		}

		/// <summary>
		/// The amount a line holds (0 when it has none); "($12.50)" is -12.50, as the line itself reads it.
		/// </summary>
		private static decimal LineAmount(ARManualQuickControl line)
		{
			decimal Amount;
			return decimal.TryParse(line.txtAmount.Text.Replace("$", ""), System.Globalization.NumberStyles.Currency, null, out Amount) ? Amount : 0;
		}

		private void UpdateAmount(object ARManualQuickControl, EventArgs UpdateArgs)
		{
			// The total is summed afresh over every line, so a cleared or unreadable amount simply
			// adds 0; for example, $10.00, blank and ($2.50) give $7.50.
			decimal Total = 0;
			foreach (ARManualQuickControl line in this.alLines)
			{
				Total += LineAmount(line);
			}
			this.lblTotal.Text = "Total: " + Total.ToString("C");
		}

		private void dtpcMBillDate_DateChanged(object sender, EventArgs e)
		{
			// Ten characters is a complete MM/dd/yyyy entry; partial text leaves the lines as they
			// are.
			if (this.dtpcMBillDate.Text.Length == 10)
			{
				foreach (ARManualQuickControl line in this.alLines)
				{
					line.ResetServiceDate(this.dtpcMBillDate.Text);
				}
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string sError = "";
			int Lines = 0;
			for (int i = 0; i < this.alLines.Count; i++)
			{
				ARManualQuickControl line = (ARManualQuickControl)this.alLines[i];
				sError += line.IsValid(i + 1);
				// Any amount text counts a line as entered, and the save loop below uses the same
				// test to pick its rows.
				if (line.txtAmount.Text.Length > 0)
					Lines++;
			}
			if (Lines == 0)
			{
				sError += "Amount required\r\n";
			}
			if (sError.Length > 0)
			{
				MessageBox.Show(sError);
				return;
			}

			DataSet dsDetail = new DataSet("ManualARDS");
			DataTable dt = dsDetail.Tables.Add("ProcessManualARDetail");
			dt.Columns.Add("ProcessManualARDetailID", typeof(int));
			dt.Columns.Add("ProcessManualARID", typeof(int));
			dt.Columns.Add("EpisodeID", typeof(int));
			dt.Columns.Add("XREFInsuranceSpanID", typeof(int));
			dt.Columns.Add("InsuranceName", typeof(string));
			dt.Columns.Add("ServiceID", typeof(int));
			dt.Columns.Add("BillDate", typeof(DateTime));
			dt.Columns.Add("Units", typeof(int));
			dt.Columns.Add("Quantity", typeof(int));
			dt.Columns.Add("ChargeAmount", typeof(decimal));
			foreach (ARManualQuickControl line in this.alLines)
			{
				if (line.txtAmount.Text.Length == 0)
					continue;
				DataRow dr = dt.NewRow();
				dr["ProcessManualARDetailID"] = 0;
				dr["ProcessManualARID"] = this.ProcessManualARID;
				dr["EpisodeID"] = this.EpisodeID;
				dr["XREFInsuranceSpanID"] = line.cmbPayor.SelectedValue;
				dr["InsuranceName"] = line.cmbPayor.Text;
				dr["ServiceID"] = line.cmbService.SelectedValue;
				// The date is parsed with the current culture from the text the line's date
				// control holds.
				dr["BillDate"] = DateTime.Parse(line.dtpcBillDate.Text);
				// A manual entry is one charge: one unit of quantity one.
				dr["Units"] = 1;
				dr["Quantity"] = 1;
				// The amount is parsed the same way as the total, so the saved amount matches what
				// was shown; unreadable text saves as 0.
				dr["ChargeAmount"] = LineAmount(line);
				dt.Rows.Add(dr);
			}
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			CommonFunctions.TZProcessDataSet(dsDetail, "server", "server");
			objBilling.ProcessManualARDetailUpdate(dsDetail, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Cursor.Current = Cursors.Default;
			// This is set only after the server update returns, so OK tells the caller the lines
			// were sent.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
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
		private void InitializeComponent()
		{
			this.lblResident = new System.Windows.Forms.Label();
			this.lblMBillDate = new System.Windows.Forms.Label();
			this.dtpcMBillDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// lblResident
			// 
			this.lblResident.AutoSize = true;
			this.lblResident.Location = new System.Drawing.Point(12, 12);
			this.lblResident.Name = "lblResident";
			this.lblResident.Size = new System.Drawing.Size(300, 13);
			this.lblResident.TabIndex = 0;
			// 
			// lblMBillDate
			// 
			this.lblMBillDate.AutoSize = true;
			this.lblMBillDate.Location = new System.Drawing.Point(12, 40);
			this.lblMBillDate.Name = "lblMBillDate";
			this.lblMBillDate.Size = new System.Drawing.Size(100, 13);
			this.lblMBillDate.TabIndex = 1;
			this.lblMBillDate.Text = "Bill Date (all lines):";
			// 
			// dtpcMBillDate
			// 
			this.dtpcMBillDate.AccessibleName = "Bill Date for all lines";
			this.dtpcMBillDate.Location = new System.Drawing.Point(130, 36);
			this.dtpcMBillDate.LowCalendar = 0;
			this.dtpcMBillDate.MonthOnly = false;
			this.dtpcMBillDate.Name = "dtpcMBillDate";
			this.dtpcMBillDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcMBillDate.TabIndex = 2;
			// 
			// lblHeader: the column captions above the lines (a line's fields start at 5, 115, 418, 545 and 679)
			// 
			this.lblHeader.Location = new System.Drawing.Point(12, 66);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(60, 16);
			this.lblHeader.TabIndex = 3;
			this.lblHeader.Text = "Bill Date";
			string[] captions = { "Payor", "Group", "Service", "Amount" };
			int[] lefts = { 123, 426, 553, 687 };
			for (int i = 0; i < captions.Length; i++)
			{
				System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
				caption.Location = new System.Drawing.Point(lefts[i], 66);
				caption.Name = "lblHeader" + captions[i];
				caption.Size = new System.Drawing.Size(100, 16);
				caption.Text = captions[i];
				this.Controls.Add(caption);
			}
			// 
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(640, 212);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(100, 13);
			this.lblTotal.TabIndex = 20;
			this.lblTotal.Text = "Total: $0.00";
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "check_green_24";
			this.btnSave.Location = new System.Drawing.Point(636, 240);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 21;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.Location = new System.Drawing.Point(722, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmARManualEntry
			// 
			this.ClientSize = new System.Drawing.Size(812, 284);
			this.Controls.Add(this.lblResident);
			this.Controls.Add(this.lblMBillDate);
			this.Controls.Add(this.dtpcMBillDate);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmARManualEntry";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "A/R Manual Entry";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
