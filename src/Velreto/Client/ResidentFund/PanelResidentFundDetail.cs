/*
 * Lets a user add and delete the detail lines of one resident fund batch, saving each change to
 * the server at once. The constructor stores the batch context, and Initialize loads the batch's
 * lines, residents and transaction types and binds them; it must run before any button is used.
 * Add and Delete change the FundDetail table, then Save sends only the changes. On success Save
 * calls Initialize again so the grid shows the server's state; on failure every pending change is
 * rolled back. Back and Next swap the head of the cached panel list for the batch panel or a new
 * post panel.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.ResidentFund
{
	/// <summary>
	/// Resident Fund Batch, second step: the detail lines of one batch (a resident and an amount
	/// each, of the batch's transaction type and date). Back returns to PanelResidentFundBatch;
	/// Next goes on to PanelResidentFundPost, which compares the lines with the batch totals and
	/// posts them, and comes back here through Initialize.
	/// </summary>
	public class PanelResidentFundDetail : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblBatch;
		private System.Windows.Forms.Label lblNotes;
		private Velreto.Client.Common.DataGridViewCustom dgDetail;
		private System.Windows.Forms.GroupBox grpDetail;
		private System.Windows.Forms.Label lblResident;
		private Velreto.Client.Common.CustomComboBox cmbResident;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Velreto.Client.Common.VelretoButton btnNext;

		/// <summary>
		/// These fields hold the batch context set by the parameterised constructor; the
		/// parameterless one leaves them at their defaults.
		/// </summary>
		private int BatchID;
		private int FundTransactionID;
		private PanelResidentFundBatch pBatch;
		private DateTime TransactionDate;
		private string BatchDescription;
		private string BatchNotes;
		private Velreto.Server.ResidentFund r;
		/// <summary>
		/// Replaced on every Initialize, so after a save the rows and view from the earlier load
		/// are no longer used.
		/// </summary>
		private DataSet ds;
		private DataView dvDetail;
		private SecurityContext sContext;

		public PanelResidentFundDetail()
		{
			InitializeComponent();
		}

		public PanelResidentFundDetail(int BatchID, int FundTransactionID, PanelResidentFundBatch pBatch, DateTime TransactionDate, string BatchDescription, string BatchNotes)
		{
			InitializeComponent();
			this.BatchID = BatchID;
			this.FundTransactionID = FundTransactionID;
			this.pBatch = pBatch;
			this.TransactionDate = TransactionDate;
			this.BatchDescription = BatchDescription;
			this.BatchNotes = BatchNotes;
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public bool Initialize()
		{
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// A Hidden access level hides the panel and returns false without loading anything.
			if (sContext.CheckAccess("Resident Fund Detail", "", 0, true) == (int)SecurityContext.Access.Hidden)
			{
				Visible = false;
				return false;
			}
			Visible = true;
			Cursor.Current = Cursors.WaitCursor;

			r = new Velreto.Server.ResidentFund();
			// The batch's lines, the facility's residents and its transaction types.
			ds = r.GetResidentFund_Detail(BatchID, sContext.OrgUnitID, sContext.GenerateKey());

			lblBatch.Text = "Batch #: " + BatchID.ToString() + "    Transaction Date: " + TransactionDate.ToString("MM/dd/yyyy") + "    " + BatchDescription;
			lblNotes.Text = BatchNotes;

			cmbResident.DataSource = ds.Tables["FundResident"];
			cmbResident.DisplayMember = "ResidentName";
			cmbResident.ValueMember = "EpisodeID";
			// Runs after every load, so the entry fields are cleared after each successful add as
			// well.
			cmbResident.SelectedIndex = -1;
			txtAmount.Text = "";
			txtDescription.Text = "";

			// The columns are built only on the first call; later calls, such as the one after
			// each save, rebind the data without adding duplicate columns.
			if (dgDetail.Columns.Count == 0)
			{
				dgDetail.RowHeadersVisible = false;
				dgDetail.AutoGenerateColumns = false;
				// Sizing stays off while the columns are added and is switched to Fill once the
				// view is bound.
				dgDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				dgDetail.PanelName = "Resident Fund Detail";

				DataGridViewColumnCustom colNumber = new DataGridViewColumnCustom();
				colNumber.DataPropertyName = "ResidentNumber";
				colNumber.HeaderText = "Resident #";
				colNumber.MinimumWidth = 80;
				colNumber.FillWeight = 10;
				dgDetail.AddGridColumn(colNumber);

				DataGridViewColumnCustom colName = new DataGridViewColumnCustom();
				colName.DataPropertyName = "ResidentName";
				colName.HeaderText = "Resident";
				colName.MinimumWidth = 200;
				colName.FillWeight = 35;
				dgDetail.AddGridColumn(colName);

				DataGridViewColumnCustom colDesc = new DataGridViewColumnCustom();
				colDesc.DataPropertyName = "DetailDesc";
				colDesc.HeaderText = "Description";
				colDesc.MinimumWidth = 200;
				colDesc.FillWeight = 35;
				dgDetail.AddGridColumn(colDesc);

				DataGridViewMoneyColumn colAmount = new DataGridViewMoneyColumn();
				colAmount.DataPropertyName = "Amount";
				colAmount.HeaderText = "Amount";
				colAmount.MinimumWidth = 100;
				colAmount.FillWeight = 20;
				dgDetail.AddGridColumn(colAmount);
			}
			// Only current rows are shown, so a row marked deleted drops out of the grid at once.
			dvDetail = new DataView(ds.Tables["FundDetail"], "", "", DataViewRowState.CurrentRows);
			dgDetail.DataSource = dvDetail;
			dgDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgDetail.AutoResizeColumns();
			// Delete is usable only when the batch has at least one line.
			btnDelete.Enabled = dvDetail.Count > 0;

			sContext.SetPanelSecurity(Controls, "Resident Fund Detail");
			Cursor.Current = Cursors.Default;
			return true;
		}

		private bool IsValid()
		{
			string strErrMsg = "";
			if (cmbResident.SelectedIndex < 0)
			{
				strErrMsg += "Resident Required.\n";
			}
			if (txtAmount.Text.Trim().Length == 0)
			{
				strErrMsg += "Amount Required.\n";
			}
			else
			{
				try
				{
					// Parsed here only as a test; btnAdd parses the same text again. Currency
					// style in the current culture, so "$1,250.00" passes and "(5.00)" passes as
					// -5.00.
					Decimal.Parse(txtAmount.Text, NumberStyles.Currency);
				}
				catch
				{
					strErrMsg += "Invalid Amount.\n";
				}
			}
			if (strErrMsg.Length > 0)
			{
				MessageBox.Show(strErrMsg, "Error: Resident Fund Detail");
				return false;
			}
			return true;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (!IsValid())
			{
				return;
			}
			DataRowView resident = (DataRowView)cmbResident.SelectedItem;
			DataRow dr = ds.Tables["FundDetail"].NewRow();
			// 0 is the ID placeholder for a new line; the server gives the real one.
			dr["FundDetailID"] = 0;
			dr["FundBatchID"] = BatchID;
			dr["EpisodeID"] = resident["EpisodeID"];
			dr["EpisodeNumber"] = resident["EpisodeNumber"];
			dr["ResidentNumber"] = resident["ResidentNumber"];
			dr["ResidentName"] = resident["ResidentName"];
			dr["FundTransactionID"] = FundTransactionID;
			// Finds the batch's transaction type to copy its fund and description; when no row
			// matches, FundID and TransDesc stay empty.
			foreach (DataRow t in ds.Tables["FundTransaction"].Rows)
			{
				if ((int)t["FundTransactionID"] == FundTransactionID)
				{
					dr["FundID"] = t["FundID"];
					dr["TransDesc"] = t["FullDesc"];
				}
			}
			dr["TransactionDate"] = TransactionDate;
			dr["Amount"] = Decimal.Parse(txtAmount.Text, NumberStyles.Currency);
			dr["DetailDesc"] = txtDescription.Text;
			dr["Notes"] = BatchNotes;
			dr["PostStatus"] = (int)FundTransPostStatus.Unposted;
			ds.Tables["FundDetail"].Rows.Add(dr);
			Save();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Position of the grid's currency manager for the view, which is -1 when nothing is
			// selected.
			int iPos = dgDetail.BindingContext[dvDetail].Position;
			if (iPos < 0)
			{
				return;
			}
			if (MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			// Delete only marks the row, so GetChanges carries it to the server as a deletion.
			dvDetail[iPos].Row.Delete();
			Save();
		}

		private void Save()
		{
			Cursor.Current = Cursors.WaitCursor;
			CommonFunctions.TZProcessDataSet(ds, "server", "server");
			// GetChanges sends only the rows added or deleted since the last load; a negative
			// result means the save failed.
			int iReturn = r.SetResidentFund_Detail(ds.GetChanges(), sContext.GenerateKey());
			Cursor.Current = Cursors.Default;
			if (iReturn < 0)
			{
				// RejectChanges undoes the pending add or delete locally, so the data set matches
				// the server again; -74 gets its own closed-period message.
				ds.RejectChanges();
				MessageBox.Show(iReturn == -74 ? "Information can not be added to a closed transaction period." : "There was a problem with your save.");
				return;
			}
			// The reload gives new lines their server IDs and refreshes the grid and buttons.
			Initialize();
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// The batch panel is reinitialized before it takes this panel's parent and list slot;
			// this panel is hidden but stays in its parent's controls.
			pBatch.Initialize();
			pBatch.Parent = this.Parent;
			ArrayList al = (ArrayList)Cache.GetCacheObject("PanelList");
			if (al.Count > 0)
			{
				al.RemoveAt(0);
			}
			al.Add(pBatch);
			this.Visible = false;
			pBatch.Visible = true;
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			// Passing this lets the post panel return here through Initialize; it gets the same
			// parent and fills it.
			PanelResidentFundPost pPost = new PanelResidentFundPost(BatchID, this);
			pPost.Parent = this.Parent;
			pPost.Dock = DockStyle.Fill;
			ArrayList al = (ArrayList)Cache.GetCacheObject("PanelList");
			if (al.Count > 0)
			{
				al.RemoveAt(0);
			}
			al.Add(pPost);
			this.Visible = false;
			pPost.Initialize();
		}

		private void InitializeComponent()
		{
			this.lblBatch = new System.Windows.Forms.Label();
			this.lblNotes = new System.Windows.Forms.Label();
			this.dgDetail = new Velreto.Client.Common.DataGridViewCustom();
			this.grpDetail = new System.Windows.Forms.GroupBox();
			this.lblResident = new System.Windows.Forms.Label();
			this.cmbResident = new Velreto.Client.Common.CustomComboBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
			this.grpDetail.SuspendLayout();
			this.SuspendLayout();
			this.lblBatch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblBatch.Location = new System.Drawing.Point(8, 8);
			this.lblBatch.Name = "lblBatch";
			this.lblBatch.Size = new System.Drawing.Size(784, 20);
			this.lblNotes.Location = new System.Drawing.Point(8, 30);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(784, 20);
			this.dgDetail.AllowUserToAddRows = false;
			this.dgDetail.AllowUserToDeleteRows = false;
			this.dgDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgDetail.Location = new System.Drawing.Point(8, 56);
			this.dgDetail.MultiSelect = false;
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.ReadOnly = true;
			this.dgDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgDetail.Size = new System.Drawing.Size(784, 340);
			this.dgDetail.TabIndex = 0;
			this.grpDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpDetail.Controls.Add(this.lblResident);
			this.grpDetail.Controls.Add(this.cmbResident);
			this.grpDetail.Controls.Add(this.lblAmount);
			this.grpDetail.Controls.Add(this.txtAmount);
			this.grpDetail.Controls.Add(this.lblDescription);
			this.grpDetail.Controls.Add(this.txtDescription);
			this.grpDetail.Controls.Add(this.btnAdd);
			this.grpDetail.Controls.Add(this.btnDelete);
			this.grpDetail.Location = new System.Drawing.Point(8, 404);
			this.grpDetail.Name = "grpDetail";
			this.grpDetail.Size = new System.Drawing.Size(784, 112);
			this.grpDetail.Text = "Detail";
			this.lblResident.Location = new System.Drawing.Point(16, 20);
			this.lblResident.Size = new System.Drawing.Size(200, 16);
			this.lblResident.Text = "Resident";
			this.cmbResident.AccessibleName = "Resident";
			this.cmbResident.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResident.Location = new System.Drawing.Point(16, 38);
			this.cmbResident.Name = "cmbResident";
			this.cmbResident.Size = new System.Drawing.Size(240, 21);
			this.cmbResident.TabIndex = 1;
			this.lblAmount.Location = new System.Drawing.Point(272, 20);
			this.lblAmount.Size = new System.Drawing.Size(100, 16);
			this.lblAmount.Text = "Amount";
			this.txtAmount.AccessibleName = "Amount";
			this.txtAmount.Location = new System.Drawing.Point(272, 38);
			this.txtAmount.MaxLength = 15;
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(110, 21);
			this.txtAmount.TabIndex = 2;
			this.lblDescription.Location = new System.Drawing.Point(398, 20);
			this.lblDescription.Size = new System.Drawing.Size(200, 16);
			this.lblDescription.Text = "Description";
			this.txtDescription.AccessibleName = "Description";
			this.txtDescription.Location = new System.Drawing.Point(398, 38);
			this.txtDescription.MaxLength = 100;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(370, 21);
			this.txtDescription.TabIndex = 3;
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Icon = "add_16";
			this.btnAdd.Location = new System.Drawing.Point(16, 70);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnDelete.AccessibleName = "Delete Button";
			this.btnDelete.Icon = "delete_16";
			this.btnDelete.Location = new System.Drawing.Point(97, 70);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.Location = new System.Drawing.Point(626, 564);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 6;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.Location = new System.Drawing.Point(712, 564);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 7;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			this.Controls.Add(this.lblBatch);
			this.Controls.Add(this.lblNotes);
			this.Controls.Add(this.dgDetail);
			this.Controls.Add(this.grpDetail);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Name = "PanelResidentFundDetail";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
			this.grpDetail.ResumeLayout(false);
			this.grpDetail.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
