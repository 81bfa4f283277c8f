/*
 * FileType, taken from the reversal radio button, decides the table names, the number of fields a
 * line must have, whether a Quantity column exists and whether the batch date comes from the
 * picker or from today. btnProcess_Click collects every error, first from the form and then from
 * each file line, and shows them in one message box, so nothing reaches the server unless the
 * whole file reads. The server's answer and the same FileType go on to the post panel, with this
 * panel as its way back.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Import Ancillary Charges, first step: the file (charges, or ancillary charges to reverse), read
	/// line by line into the batch's rows and checked by the server (ProcessImportCharges); its answer
	/// goes to PanelImportChargePost, whose Cancel comes back here through Initialize.
	/// The file: comma-separated, one line a charge, a first line naming the columns may stand:
	///   charges:   resident number, service ID, service date, quantity, amount
	///   reversals: resident number, service ID, service date, amount
	/// </summary>
	public class PanelImportCharge : CustomUserControl
	{
		private Label lblTitle;
		private RadioButton rbCharges;
		private RadioButton rbReversal;
		private Label lblBatchDate;
		private DateTimePickerCustom dtpcBatchDate;
		private Label lblFile;
		private TextBox txtFile;
		private Button btnBrowse;
		private VelretoButton btnProcess;

		public PanelImportCharge()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 0 - charges, 1 - ancillary reversals (as PanelImportChargePost reads it).
		/// </summary>
		public int FileType
		{
			// Charges is the default because rbCharges starts checked, giving 0.
			get { return rbReversal.Checked ? 1 : 0; }
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Without access the panel hides itself and leaves its fields as they were.
			if (sContext.CheckAccess("Import Ancillary Charges", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			txtFile.Text = "";
			// Every Initialize, including the return from the post panel, clears the file path and
			// sets the batch date to today as month/day/year.
			dtpcBatchDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
			sContext.SetPanelSecurity(this.Controls, "Import Ancillary Charges");
			this.Visible = true;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Import files (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
				if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
					txtFile.Text = dlg.FileName;
			}
		}

		private void btnProcess_Click(object sender, EventArgs e)
		{
			string sError = "";
			// Reversals take their batch date from today in ReadImportFile, so the picker is
			// checked only for charges.
			if (FileType == 0)
			{
				if (dtpcBatchDate.Text.Length == 0)
					sError += "Batch Date required\r\n";
				else if (!dtpcBatchDate.CheckValidDate())
					sError += "Invalid Batch Date\r\n";
			}
			if (txtFile.Text.Trim().Length == 0)
				sError += "Import File required\r\n";
			else if (!File.Exists(txtFile.Text.Trim()))
				sError += "Import File not found\r\n";
			DataSet dsImport = null;
			// The file is read only when the form checks passed, so a missing file is never
			// opened; line errors then add to sError.
			if (sError.Length == 0)
				dsImport = ReadImportFile(txtFile.Text.Trim(), ref sError);
			if (sError.Length > 0)
			{
				MessageBox.Show(sError);
				return;
			}

			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			// A long timeout is set before the call, as the whole file goes in one request.
			objBilling.Timeout = 900000;
			DataSet dsData = objBilling.ProcessImportCharges(dsImport, FileType, sContext.OrgUnitID, sContext.UserName, sContext.GenerateKey());
			Cursor.Current = Cursors.Default;

			PanelImportChargePost newPanel = new PanelImportChargePost();
			// The post panel is placed beside this one and then given the server's data, this
			// panel and the file type.
			PanelSwitch.ShowBeside(this, newPanel);
			newPanel.Initialize(dsData, this, FileType);
		}

		/// <summary>
		/// The file's lines as the batch's rows: BatchInfo + DetailInfo for charges,
		/// ProcessAncillaryReversal + ProcessAncillaryReversalDetail for reversals. A line that does not
		/// read adds "Line N: ..." to sError.
		/// </summary>
		private DataSet ReadImportFile(string FileName, ref string sError)
		{
			// FileType is read once here so the tables built and the line checks below agree.
			bool reversal = FileType == 1;
			DataSet dsImport = new DataSet("ImportDS");
			DataTable batch = dsImport.Tables.Add(reversal ? "ProcessAncillaryReversal" : "BatchInfo");
			batch.Columns.Add(reversal ? "ProcessAncillaryReversalID" : "ImportChargeBatchID", typeof(int));
			batch.Columns.Add("OrgUnitID", typeof(int));
			batch.Columns.Add("BatchDate", typeof(DateTime));
			batch.Columns.Add("FileName", typeof(string));
			// Exactly one batch row: ID 0, the org unit, the batch date (today for reversals, the
			// already checked picker text for charges) and the file name without its folder.
			batch.Rows.Add(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				reversal ? DateTime.Today : DateTime.Parse(dtpcBatchDate.Text), Path.GetFileName(FileName));

			DataTable detail = dsImport.Tables.Add(reversal ? "ProcessAncillaryReversalDetail" : "DetailInfo");
			detail.Columns.Add("LineNumber", typeof(int));
			detail.Columns.Add("ClientNumber", typeof(string));
			detail.Columns.Add("ServiceID", typeof(int));
			detail.Columns.Add("ServiceDate", typeof(DateTime));
			if (!reversal)
				detail.Columns.Add("Quantity", typeof(int));
			detail.Columns.Add("Amount", typeof(decimal));

			// Blank lines are skipped but still counted by i, so LineNumber and the line numbers
			// in errors match the file.
			string[] lines = File.ReadAllLines(FileName);
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Trim().Length == 0)
					continue;
				string[] fields = lines[i].Split(',');
				int serviceID, quantity = 0;
				DateTime serviceDate;
				decimal amount;
				// a first line naming the columns is passed over
				if (i == 0 && !int.TryParse(fields.Length > 1 ? fields[1].Trim() : "", out serviceID))
					continue;
				// The field count must match exactly, so a comma inside a value makes the line
				// fail; dates parse as en-US, quantity is checked only for charges, and the amount
				// is always the last field (index 3 for reversals, 4 for charges) with any $
				// removed, so "$25.00" gives 25.00.
				if (fields.Length != (reversal ? 4 : 5)
					|| !int.TryParse(fields[1].Trim(), out serviceID)
					|| !DateTime.TryParse(fields[2].Trim(), CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out serviceDate)
					|| !reversal && !int.TryParse(fields[3].Trim(), out quantity)
					|| !decimal.TryParse(fields[fields.Length - 1].Trim().Replace("$", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
				{
					// A bad line is reported and skipped so the lines after it are still checked.
					sError += "Line " + (i + 1).ToString() + ": " + (reversal ? "resident number, service ID, service date, amount expected\r\n"
						: "resident number, service ID, service date, quantity, amount expected\r\n");
					continue;
				}
				DataRow row = detail.NewRow();
				row["LineNumber"] = i + 1;
				// The resident number is kept as trimmed text in ClientNumber.
				row["ClientNumber"] = fields[0].Trim();
				row["ServiceID"] = serviceID;
				row["ServiceDate"] = serviceDate;
				if (!reversal)
					row["Quantity"] = quantity;
				row["Amount"] = amount;
				detail.Rows.Add(row);
			}
			// This message is set only when no line failed, so a file of only bad lines reports
			// just those lines, while a file with nothing but a header or blank lines gets this
			// message.
			if (sError.Length == 0 && detail.Rows.Count == 0)
				sError = "The Import File holds no charges\r\n";
			return dsImport;
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.rbCharges = new RadioButton();
			this.rbReversal = new RadioButton();
			this.lblBatchDate = new Label();
			this.dtpcBatchDate = new DateTimePickerCustom();
			this.lblFile = new Label();
			this.txtFile = new TextBox();
			this.btnBrowse = new Button();
			this.btnProcess = new VelretoButton();
			this.SuspendLayout();
			this.lblTitle.Location = new Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(300, 16);
			this.lblTitle.Text = "Import Ancillary Charges";
			this.rbCharges.AccessibleName = "Charges";
			this.rbCharges.Checked = true;
			this.rbCharges.Location = new Point(16, 36);
			this.rbCharges.Name = "rbCharges";
			this.rbCharges.Size = new Size(200, 20);
			this.rbCharges.Text = "Charges";
			this.rbReversal.AccessibleName = "Ancillary Reversals";
			this.rbReversal.Location = new Point(16, 60);
			this.rbReversal.Name = "rbReversal";
			this.rbReversal.Size = new Size(200, 20);
			this.rbReversal.Text = "Ancillary Reversals";
			this.lblBatchDate.Location = new Point(16, 94);
			this.lblBatchDate.Name = "lblBatchDate";
			this.lblBatchDate.Size = new Size(80, 16);
			this.lblBatchDate.Text = "Batch Date:";
			this.dtpcBatchDate.AccessibleName = "Batch Date";
			this.dtpcBatchDate.Location = new Point(100, 90);
			this.dtpcBatchDate.LowCalendar = 0;
			this.dtpcBatchDate.MonthOnly = false;
			this.dtpcBatchDate.Name = "dtpcBatchDate";
			this.dtpcBatchDate.Size = new Size(96, 24);
			this.lblFile.Location = new Point(16, 128);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new Size(80, 16);
			this.lblFile.Text = "Import File:";
			this.txtFile.AccessibleName = "Import File";
			this.txtFile.Location = new Point(100, 124);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new Size(400, 20);
			this.btnBrowse.Location = new Point(506, 122);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(32, 24);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.btnProcess.AccessibleName = "Process Button";
			this.btnProcess.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnProcess.BackColor = SystemColors.ButtonFace;
			this.btnProcess.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnProcess.Icon = "check_green_24";
			this.btnProcess.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnProcess.Location = new Point(692, 560);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.ReadOnlyDisabled = true;
			this.btnProcess.Size = new Size(100, 32);
			this.btnProcess.Text = "Process";
			this.btnProcess.TextAlign = ContentAlignment.MiddleRight;
			this.btnProcess.UseVisualStyleBackColor = false;
			this.btnProcess.Click += new EventHandler(this.btnProcess_Click);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.rbCharges);
			this.Controls.Add(this.rbReversal);
			this.Controls.Add(this.lblBatchDate);
			this.Controls.Add(this.dtpcBatchDate);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnProcess);
			this.Name = "PanelImportCharge";
			this.Size = new Size(800, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
