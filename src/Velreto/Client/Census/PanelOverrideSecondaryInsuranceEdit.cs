/*
 * Shows a span's secondary payors and their CAS/AMT adjustment lines in two grids, and stores them
 * through the server client. Initialize binds the host's tables, or empty ones named like the
 * server tables, and starts read-only. Edit unlocks the grids, and Cancel rolls back to the last
 * accepted state. Save commits pending cell edits, fills in the span on new rows and saves. Edit
 * Secondary copies one payor's data into a dialog, merges the result back and saves. Every save
 * reloads both tables from the server, so they always reflect the stored state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// The "Secondary Insurance" page of frmInsuranceOverride: the payors billed after this span
	/// (the OverrideMedicaidInsurance table) and the CAS/AMT adjustment spans of the claim (the
	/// CASAMT table). Edit unlocks both lists, Save stores them with SetResInsOverride, Close
	/// closes the form. Edit Secondary opens FormSecondaryOverrides for the chosen payor (its claim
	/// fields and CAS/AMT spans) and stores what it returns the same way.
	/// </summary>
	public class PanelOverrideSecondaryInsuranceEdit : Velreto.Client.Common.CustomUserControl, iOverridePanel
	{
		/// <summary>
		/// Raised by the Close button so the hosting form can close itself; nothing is raised when
		/// no handler is attached.
		/// </summary>
		public delegate void CloseFormEventHandler(object OverridePanel, System.EventArgs CloseArgs);
		public event CloseFormEventHandler OnCloseForm;

		private int intSpanID;
		private DataTable dtSecondary;
		private DataTable dtCASAMT;
		private Label lblSecondary;
		private DataGridView grdSecondary;
		private Label lblCASAMT;
		private DataGridView grdCASAMT;
		private Button btnEdit;
		private Button btnSave;
		private Button btnCancel;
		private Button btnEditSecondary;
		private Button btnClose;

		public PanelOverrideSecondaryInsuranceEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Edit state lives only in the buttons: EnableUI is the sole setter, so Save being enabled
		/// means the grids are unlocked.
		/// </summary>
		public bool EditMode
		{
			get { return btnSave.Enabled; }
		}

		public void CancelEdit()
		{
			// Reverts every change since the last AcceptChanges, which happens at each save
			// reload; added rows vanish and deleted ones come back.
			dtSecondary.RejectChanges();
			dtCASAMT.RejectChanges();
			EnableUI(false);
		}

		/// <summary>
		/// The tables are the override set's; with summary billing the CAS/AMT list is shown too.
		/// </summary>
		public void Initialize(int intSpanID, DataTable dtSecondary, int UseSummaryBillingSystem, DataTable dtCASAMT)
		{
			this.intSpanID = intSpanID;
			// An empty table still needs these names, because SaveOverride matches the server's
			// tables by TableName.
			this.dtSecondary = dtSecondary != null ? dtSecondary : new DataTable("OverrideMedicaidInsurance");
			this.dtCASAMT = dtCASAMT != null ? dtCASAMT : new DataTable("CASAMT");
			grdSecondary.DataSource = this.dtSecondary;
			grdCASAMT.DataSource = this.dtCASAMT;
			// The CAS/AMT list shows only when the value is exactly 1; any other value hides the
			// label and the grid.
			lblCASAMT.Visible = grdCASAMT.Visible = (UseSummaryBillingSystem == 1);
			EnableUI(false);
		}

		/// <summary>
		/// Key columns are not shown (a grid makes its columns when it binds); the payor id is.
		/// </summary>
		private void grd_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach (DataGridViewColumn col in ((DataGridView)sender).Columns)
			{
				// Columns ending in "ID" are hidden except PayorID; "XREFInsuranceSpanID" is
				// hidden, while "PayorID2" ends in "2" and stays visible.
				col.Visible = !col.DataPropertyName.EndsWith("ID") || col.DataPropertyName == "PayorID";
			}
		}

		private void EnableUI(bool pEnable)
		{
			grdSecondary.ReadOnly = grdCASAMT.ReadOnly = !pEnable;
			grdSecondary.AllowUserToAddRows = grdCASAMT.AllowUserToAddRows = pEnable;
			grdSecondary.AllowUserToDeleteRows = grdCASAMT.AllowUserToDeleteRows = pEnable;
			btnEdit.Enabled = btnEditSecondary.Enabled = !pEnable;
			btnClose.Enabled = !pEnable;
			btnSave.Enabled = pEnable;
			btnCancel.Enabled = pEnable;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			EnableUI(true);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			CancelEdit();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Pushes the cell being typed in, and then the binding's current row, into the tables;
			// otherwise the last edit would be missed by the Added-row scan and the save.
			grdSecondary.EndEdit();
			grdCASAMT.EndEdit();
			BindingContext[dtSecondary].EndCurrentEdit();
			BindingContext[dtCASAMT].EndCurrentEdit();

			// New rows belong to this span; a line left empty is dropped.
			foreach (DataTable dt in new DataTable[] { dtSecondary, dtCASAMT })
			{
				// Only Added rows are checked, so rows already saved keep their own span id.
				foreach (DataRow dr in dt.Select("", "", DataViewRowState.Added))
				{
					// A new line with every value DBNull is dropped rather than saved as an empty
					// record.
					if (Array.TrueForAll(dr.ItemArray, v => v == DBNull.Value))
					{
						dt.Rows.Remove(dr);
					}
					else if (dt.Columns.Contains("XREFInsuranceSpanID") && dr["XREFInsuranceSpanID"] == DBNull.Value)
					{
						// The span id is filled in only when the table has the column and the row
						// left it empty.
						dr["XREFInsuranceSpanID"] = intSpanID;
					}
				}
			}

			SaveOverride();
			EnableUI(false);
		}

		/// <summary>
		/// Stores both lists with SetResInsOverride and reads them back, so new lines carry their ids.
		/// </summary>
		private void SaveOverride()
		{
			DataSet dsSave = new DataSet("OverrideDS");
			// Copies are sent, so the bound tables stay untouched until the reload below replaces
			// their contents.
			dsSave.Tables.Add(dtSecondary.Copy());
			dsSave.Tables.Add(dtCASAMT.Copy());
			CommonFunctions.TZProcessDataSet(dsSave, "server", "server");
			Velreto.Server.Client c = new Velreto.Server.Client();
			c.SetResInsOverride(intSpanID, dsSave, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataSet dsOverride = c.GetResInsOverride(intSpanID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			foreach (DataTable dt in new DataTable[] { dtSecondary, dtCASAMT })
			{
				// Clear, merge by name, then AcceptChanges leaves every reloaded row Unchanged, so
				// the next save's Added scan sees only lines entered after it.
				dt.Clear();
				dt.Merge(dsOverride.Tables[dt.TableName]);
				dt.AcceptChanges();
			}
		}

		/// <summary>
		/// The chosen secondary payor's claim fields and its CAS/AMT spans are edited in
		/// FormSecondaryOverrides; what it returns is stored with SetResInsOverride.
		/// </summary>
		private void btnEditSecondary_Click(object sender, EventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)BindingContext[dtSecondary];
			// The table's CurrencyManager tracks the grid's selected row; with no rows or no
			// position there is nothing to edit.
			if (cm.Count == 0 || cm.Position < 0)
			{
				MessageBox.Show("You must select a secondary payor to edit.");
				return;
			}
			DataRow dr = ((DataRowView)cm.Current).Row;
			int SecondarySpanID = (int)dr["OverrideMedicaidInsuranceID"];
			// Clone copies the schema only and ImportRow copies the payor's lines, so the dialog
			// edits copies and dtCASAMT changes only through the merge below.
			DataTable dtSpanCASAMT = dtCASAMT.Clone();
			foreach (DataRow span in dtCASAMT.Select("OtherInsuranceSpanID = " + SecondarySpanID))
			{
				dtSpanCASAMT.ImportRow(span);
			}
			FormSecondaryOverrides f = new FormSecondaryOverrides();
			// A null source code is passed as 0; the other DBNull fields become empty strings
			// through ToString.
			f.Initialize(dr["SecInsuranceName"].ToString(), dr["ProviderNum2"].ToString(), dr["ReleaseCertInd2"].ToString(), dr["BenefitCertInd2"].ToString(),
				dr["PriorPayment2"].ToString(), dr["OtherProvider2"].ToString(), dr["PayorID2"].ToString(),
				dr["xMedicareSourceCodeID2"] == DBNull.Value ? 0 : Convert.ToInt32(dr["xMedicareSourceCodeID2"]), dr["InsuredName2"].ToString(),
				dr["InsuredFirst2"].ToString(), dr["InsuredMI2"].ToString(), dr["Relation2"].ToString(), dr["SSN2"].ToString(), dr["GroupName2"].ToString(),
				dr["GroupNumber2"].ToString(), dr["TreatAuthCode2"].ToString(), dr["DocControl2"].ToString(), dr["EmployeeName2"].ToString(),
				intSpanID, SecondarySpanID, dtSpanCASAMT);
			// On any result but OK, both tables stay as they were.
			if (f.ShowDialog(this) != DialogResult.OK) return;

			// The dialog's last saved fields (its dt holds a line per save there).
			if (f.dt.Rows.Count > 0)
			{
				foreach (DataColumn col in f.dt.Columns)
				{
					// Every column of the dialog's table must exist in the payor row; after two
					// saves in the dialog, row index 1 supplies the values.
					dr[col.ColumnName] = f.dt.Rows[f.dt.Rows.Count - 1][col];
				}
			}
			// Its spans come back as they now stand: kept ones take the dialog's values, the others
			// are deleted, and new ones (ids up to 0) are added.
			foreach (DataRow span in dtCASAMT.Select("OtherInsuranceSpanID = " + SecondarySpanID))
			{
				// Lines are matched by their CAS/AMT id; a line the dialog no longer returns is
				// deleted, and a matched one is overwritten whole.
				DataRow[] kept = f.dtCASAMT.Select("OverrideMedicaidInsuranceCASAMTID = " + span["OverrideMedicaidInsuranceCASAMTID"]);
				if (kept.Length == 0)
				{
					span.Delete();
				}
				else
				{
					span.ItemArray = kept[0].ItemArray;
				}
			}
			// Lines created in the dialog carry ids of 0 or below; they are added here and receive
			// real ids when SaveOverride reloads.
			foreach (DataRow span in f.dtCASAMT.Select("OverrideMedicaidInsuranceCASAMTID <= 0"))
			{
				dtCASAMT.Rows.Add(span.ItemArray);
			}
			SaveOverride();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (OnCloseForm != null)
			{
				OnCloseForm(this, new EventArgs());
			}
		}

		/// <summary>
		/// Both grids share one DataBindingComplete handler, so the ID-column hiding applies to
		/// each of them.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSecondary = new Label();
			this.grdSecondary = new DataGridView();
			this.lblCASAMT = new Label();
			this.grdCASAMT = new DataGridView();
			this.btnEdit = new Button();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.btnEditSecondary = new Button();
			this.btnClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.grdSecondary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCASAMT)).BeginInit();
			this.SuspendLayout();
			this.lblSecondary.Text = "Secondary Payors";
			this.lblSecondary.Location = new Point(8, 8);
			this.lblSecondary.Size = new Size(300, 18);
			this.grdSecondary.RowHeadersVisible = false;
			this.grdSecondary.Location = new Point(8, 28);
			this.grdSecondary.Size = new Size(740, 220);
			this.grdSecondary.Name = "grdSecondary";
			this.grdSecondary.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.grd_DataBindingComplete);
			this.lblCASAMT.Text = "CAS / AMT";
			this.lblCASAMT.Location = new Point(8, 256);
			this.lblCASAMT.Size = new Size(300, 18);
			this.grdCASAMT.RowHeadersVisible = false;
			this.grdCASAMT.Location = new Point(8, 276);
			this.grdCASAMT.Size = new Size(740, 200);
			this.grdCASAMT.Name = "grdCASAMT";
			this.grdCASAMT.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.grd_DataBindingComplete);
			this.btnEdit.Text = "Edit";
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Location = new Point(8, 484);
			this.btnEdit.Size = new Size(75, 26);
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			this.btnSave.Text = "Save";
			this.btnSave.Name = "btnSave";
			this.btnSave.Location = new Point(89, 484);
			this.btnSave.Size = new Size(75, 26);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Location = new Point(170, 484);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnEditSecondary.Text = "Edit Secondary...";
			this.btnEditSecondary.Name = "btnEditSecondary";
			this.btnEditSecondary.Location = new Point(251, 484);
			this.btnEditSecondary.Size = new Size(110, 26);
			this.btnEditSecondary.Click += new EventHandler(this.btnEditSecondary_Click);
			this.btnClose.Text = "Close";
			this.btnClose.Name = "btnClose";
			this.btnClose.Location = new Point(673, 484);
			this.btnClose.Size = new Size(75, 26);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Controls.Add(this.lblSecondary);
			this.Controls.Add(this.grdSecondary);
			this.Controls.Add(this.lblCASAMT);
			this.Controls.Add(this.grdCASAMT);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnEditSecondary);
			this.Controls.Add(this.btnClose);
			this.Name = "PanelOverrideSecondaryInsuranceEdit";
			this.Size = new Size(760, 520);
			((System.ComponentModel.ISupportInitialize)(this.grdSecondary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCASAMT)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
