/*
 * Turns a chosen comma-separated file of fund transactions into an import data set and hands it to
 * the post panel. Initialize checks access and loads the transaction types and residents into
 * dsLists. btnProcess checks the two inputs, reads every line of the file, and passes the lines,
 * the chosen transaction row and the FundResident table to ReadImportFile. The resulting
 * BatchInfo, DetailInfo and ErrorInfo tables go to a new PanelImportResidentFundPost. That panel
 * replaces the head of the cached panel list and is given this panel so the flow can return here.
 * ReadImportFile is static and reads no control, so it works on any array of lines.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.ResidentFund
{
	/// <summary>
	/// Import Resident Fund, first step: choose the transaction type and the file of fund
	/// transactions, one line each: resident #, transaction date, amount, description (comma
	/// separated). The file is read into BatchInfo (one row), DetailInfo (a row per good line) and
	/// ErrorInfo (a row per line that cannot be used), which go to PanelImportResidentFundPost for
	/// review and posting; that panel comes back here through Initialize.
	/// </summary>
	public class PanelImportResidentFund : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblTransactionType;
		private Velreto.Client.Common.CustomComboBox cmbTransactionType;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private Velreto.Client.Common.VelretoButton btnProcess;
		/// <summary>
		/// Filled by Initialize; btnProcess takes its FundResident table as the residents to match,
		/// so Initialize must have run before Process is clicked.
		/// </summary>
		private DataSet dsLists;

		public PanelImportResidentFund()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// A Hidden access level hides the panel and returns false before any server call, so
			// dsLists stays unloaded.
			if (sc.CheckAccess("Import Resident Fund", "", 0, true) == (int)SecurityContext.Access.Hidden)
			{
				this.Visible = false;
				return false;
			}
			// The facility's transaction types (with their funds) and its residents.
			Velreto.Server.ResidentFund r = new Velreto.Server.ResidentFund();
			dsLists = r.GetResidentFund_Detail(0, sc.OrgUnitID, sc.GenerateKey());
			cmbTransactionType.DataSource = dsLists.Tables["FundTransaction"];
			cmbTransactionType.DisplayMember = "FullDesc";
			cmbTransactionType.ValueMember = "FundTransactionID";
			// No type is selected after each load, so btnProcess refuses to run until the user
			// picks one.
			cmbTransactionType.SelectedIndex = -1;
			txtFile.Text = "";
			sc.SetPanelSecurity(this.Controls, "Import Resident Fund");
			this.Visible = true;
			return true;
		}

		/// <summary>
		/// Reads the lines of an import file into the BatchInfo, DetailInfo and ErrorInfo tables the
		/// post panel shows and posts. A line is used when it has four fields, a resident # of the
		/// facility, a date and an amount; every other non-blank line goes to ErrorInfo with why.
		/// </summary>
		public static DataSet ReadImportFile(string[] lines, DataRow transaction, DataTable residents, DateTime batchDate)
		{
			DataSet ds = new DataSet("ImportResidentFund");
			DataTable batch = ds.Tables.Add("BatchInfo");
			batch.Columns.Add("BatchDate", typeof(DateTime));
			batch.Columns.Add("FundTransactionID", typeof(int));
			batch.Columns.Add("TransDesc", typeof(string));
			batch.Columns.Add("TotalItems", typeof(int));
			batch.Columns.Add("TotalAmount", typeof(decimal));
			DataTable detail = ds.Tables.Add("DetailInfo");
			detail.Columns.Add("LineNumber", typeof(int));
			detail.Columns.Add("EpisodeID", typeof(int));
			detail.Columns.Add("EpisodeNumber", typeof(string));
			detail.Columns.Add("ResidentNumber", typeof(string));
			detail.Columns.Add("ResidentName", typeof(string));
			detail.Columns.Add("FundTransactionID", typeof(int));
			detail.Columns.Add("FundID", typeof(int));
			detail.Columns.Add("TransDesc", typeof(string));
			detail.Columns.Add("TransactionDate", typeof(DateTime));
			detail.Columns.Add("Amount", typeof(decimal));
			detail.Columns.Add("DetailDesc", typeof(string));
			detail.Columns.Add("PostStatus", typeof(int));
			DataTable errors = ds.Tables.Add("ErrorInfo");
			errors.Columns.Add("LineNumber", typeof(int));
			errors.Columns.Add("Line", typeof(string));
			errors.Columns.Add("Error", typeof(string));

			// Sums the amounts of good lines only; lines sent to ErrorInfo never add to it.
			decimal total = 0.0M;
			for (int i = 0; i < lines.Length; i++)
			{
				// Trimming first makes lines of only spaces count as blank, so they become neither
				// detail nor error; they still count toward line numbers because i indexes the
				// whole array.
				string line = lines[i].Trim();
				if (line.Length == 0)
				{
					continue;
				}
				// A plain split with no quoting, so a description that holds a comma gives five or
				// more fields and the whole line is rejected.
				string[] fields = line.Split(',');
				string error = "";
				DataRow resident = null;
				DateTime date = DateTime.MinValue;
				decimal amount = 0.0M;
				if (fields.Length != 4)
				{
					error = "Expected 4 fields: resident #, date, amount, description.";
				}
				else
				{
					// The whole list is scanned and a later match overwrites an earlier one, so
					// with duplicate resident numbers the last row wins.
					foreach (DataRow res in residents.Rows)
					{
						if (res["ResidentNumber"].ToString() == fields[0].Trim())
						{
							resident = res;
						}
					}
					if (resident == null)
					{
						// The checks add to one message, so a single line can report an unknown
						// resident, a bad date and a bad amount together.
						error += "Unknown resident # " + fields[0].Trim() + ". ";
					}
					if (!DateTime.TryParse(fields[1].Trim(), out date))
					{
						error += "Invalid transaction date. ";
					}
					// Currency style in the current culture accepts a currency symbol, group
					// separators and parentheses, so "(12.50)" reads as -12.50.
					if (!Decimal.TryParse(fields[2].Trim(), NumberStyles.Currency, CultureInfo.CurrentCulture, out amount))
					{
						error += "Invalid amount. ";
					}
				}
				if (error.Length > 0)
				{
					// i + 1 gives the 1-based position in the raw file, and the untrimmed original
					// text is kept; Trim drops the trailing space left by the last message.
					errors.Rows.Add(new object[] { i + 1, lines[i], error.Trim() });
					continue;
				}
				DataRow dr = detail.NewRow();
				dr["LineNumber"] = i + 1;
				dr["EpisodeID"] = resident["EpisodeID"];
				dr["EpisodeNumber"] = resident["EpisodeNumber"];
				dr["ResidentNumber"] = resident["ResidentNumber"];
				dr["ResidentName"] = resident["ResidentName"];
				dr["FundTransactionID"] = transaction["FundTransactionID"];
				dr["FundID"] = transaction["FundID"];
				dr["TransDesc"] = transaction["FullDesc"];
				dr["TransactionDate"] = date;
				dr["Amount"] = amount;
				dr["DetailDesc"] = fields[3].Trim();
				dr["PostStatus"] = (int)FundTransPostStatus.Posted;
				detail.Rows.Add(dr);
				total += amount;
			}
			// Exactly one batch row is always added, even when no line was usable; then TotalItems
			// and TotalAmount are 0. Good lines of 10.00, 5.25 and -2.00 give TotalItems 3 and
			// TotalAmount 13.25.
			batch.Rows.Add(new object[] { batchDate, transaction["FundTransactionID"], transaction["FullDesc"], detail.Rows.Count, total });
			return ds;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
				if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
					txtFile.Text = dlg.FileName;
			}
		}

		private void btnProcess_Click(object sender, EventArgs e)
		{
			string strErrMsg = "";
			// Both checks run before any message, so the user sees every problem at once; the path
			// must be non-blank and name an existing file.
			if (cmbTransactionType.SelectedIndex < 0)
			{
				strErrMsg += "Transaction Type Required.\n";
			}
			if (txtFile.Text.Trim().Length == 0 || !File.Exists(txtFile.Text.Trim()))
			{
				strErrMsg += "Please choose the file to import.\n";
			}
			if (strErrMsg.Length > 0)
			{
				MessageBox.Show(strErrMsg, "Error: Import Resident Fund");
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			// The whole file is read into memory. The combo is bound to the FundTransaction table,
			// so its selected item is a DataRowView whose Row supplies FundTransactionID, FundID
			// and FullDesc.
			DataSet ds = ReadImportFile(File.ReadAllLines(txtFile.Text.Trim()), ((DataRowView)cmbTransactionType.SelectedItem).Row, dsLists.Tables["FundResident"], DateTime.Today);
			Cursor.Current = Cursors.Default;

			// The post panel takes this panel's place on the panel list, as it does on its way back.
			PanelImportResidentFundPost pp = new PanelImportResidentFundPost();
			pp.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(pp);
			ArrayList pl = (ArrayList)Cache.GetCacheObject("PanelList");
			if (pl.Count > 0)
			{
				((Control)pl[0]).Visible = false;
				pl.RemoveAt(0);
			}
			pl.Add(pp);
			// Passing this panel lets the post panel return here through Initialize.
			pp.Initialize(ds, this);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblTransactionType = new System.Windows.Forms.Label();
			this.cmbTransactionType = new Velreto.Client.Common.CustomComboBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnProcess = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 20);
			this.lblTitle.Text = "Import Resident Fund";
			this.lblTransactionType.Location = new System.Drawing.Point(16, 44);
			this.lblTransactionType.Size = new System.Drawing.Size(120, 20);
			this.lblTransactionType.Text = "Transaction Type:";
			this.cmbTransactionType.AccessibleName = "Transaction Type";
			this.cmbTransactionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTransactionType.Location = new System.Drawing.Point(140, 41);
			this.cmbTransactionType.Name = "cmbTransactionType";
			this.cmbTransactionType.Size = new System.Drawing.Size(300, 21);
			this.cmbTransactionType.TabIndex = 0;
			this.lblFile.Location = new System.Drawing.Point(16, 80);
			this.lblFile.Size = new System.Drawing.Size(120, 20);
			this.lblFile.Text = "File:";
			this.txtFile.AccessibleName = "File";
			this.txtFile.Location = new System.Drawing.Point(140, 77);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(420, 21);
			this.txtFile.TabIndex = 1;
			this.btnBrowse.Location = new System.Drawing.Point(566, 76);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(30, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.btnProcess.AccessibleName = "Process Button";
			this.btnProcess.Location = new System.Drawing.Point(516, 116);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(80, 32);
			this.btnProcess.TabIndex = 3;
			this.btnProcess.Text = "Process";
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblTransactionType);
			this.Controls.Add(this.cmbTransactionType);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnProcess);
			this.Name = "PanelImportResidentFund";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
