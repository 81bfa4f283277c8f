/*
 * Shows the span's Medicaid claim override values as a two-column grid, one line per column of the
 * first row of the OverrideMedicaid table, and writes edits back. Initialize keeps the span ID and
 * data set, PopulateUI fills the grid and EnableUI locks it. Cancel refills the grid from the held
 * data. Save builds a one-row copy of the table, sends it, fetches the override data again and
 * refills. Each grid line's Tag holds its column name, which is how Save maps each entry back to
 * its column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// The "Claim Information (Medicaid)" page of frmInsuranceOverride: the span's Medicaid claim
	/// values (the OverrideMedicaid table of GetResInsOverride), one line per value. Edit unlocks
	/// the values, Save stores them with SetResInsOverrideMedicaid and shows what the server kept,
	/// Close closes the form.
	/// </summary>
	public class PanelOverrideMedicaidInsEdit : Velreto.Client.Common.CustomUserControl, iOverridePanel
	{
		public delegate void CloseFormEventHandler(object OverridePanel, System.EventArgs CloseArgs);
		public event CloseFormEventHandler OnCloseForm;

		private int intSpanID;
		private DataSet dsOverride;
		private DataGridView grdValues;
		private Button btnEdit;
		private Button btnSave;
		private Button btnCancel;
		private Button btnClose;

		public PanelOverrideMedicaidInsEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True only between Edit and Save or Cancel, since Save is enabled only then.
		/// </summary>
		public bool EditMode
		{
			get { return btnSave.Enabled; }
		}

		public void CancelEdit()
		{
			PopulateUI();
			EnableUI(false);
		}

		public void Initialize(int intSpanID, DataSet dsOverride, int MedicaidBillingType, DateTime EndDate, DateTime BeginDate)
		{
			this.intSpanID = intSpanID;
			this.dsOverride = dsOverride;
			PopulateUI();
			EnableUI(false);
		}

		private DataTable OverrideTable()
		{
			// A missing table is added with no columns, so the grid shows no lines and Save sends
			// one row with no values.
			if (!dsOverride.Tables.Contains("OverrideMedicaid"))
			{
				dsOverride.Tables.Add("OverrideMedicaid");
			}
			return dsOverride.Tables["OverrideMedicaid"];
		}

		/// <summary>
		/// One grid line per column of the span's row; key columns are not shown.
		/// </summary>
		private void PopulateUI()
		{
			DataTable dt = OverrideTable();
			grdValues.Rows.Clear();
			foreach (DataColumn col in dt.Columns)
			{
				if (col.ColumnName.EndsWith("ID")) { continue; }
				// Only the first row is read; with no rows every entry is blank.
				object value = dt.Rows.Count > 0 ? dt.Rows[0][col] : DBNull.Value;
				int idx = grdValues.Rows.Add(col.ColumnName, value == DBNull.Value ? "" : Convert.ToString(value));
				grdValues.Rows[idx].Tag = col.ColumnName;
			}
		}

		private void EnableUI(bool pEnable)
		{
			grdValues.ReadOnly = !pEnable;
			// Set after the grid-wide flag, so the names column stays locked in edit mode.
			grdValues.Columns[0].ReadOnly = true;
			btnEdit.Enabled = !pEnable;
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
			// Commits the cell being typed in, so its text is in the row's Value cell before the
			// loop reads it.
			grdValues.EndEdit();
			DataTable dt = OverrideTable();
			DataSet dsSave = new DataSet("OverrideMedicaidDS");
			DataTable dtSave = dt.Clone();
			dsSave.Tables.Add(dtSave);
			DataRow dr = dtSave.NewRow();
			if (dt.Rows.Count > 0)
			{
				// Copying the loaded row keeps the key columns, which PopulateUI gives no grid
				// line (names ending in "ID", case-sensitive).
				dr.ItemArray = dt.Rows[0].ItemArray;
			}
			if (dtSave.Columns.Contains("XREFInsuranceSpanID"))
			{
				dr["XREFInsuranceSpanID"] = intSpanID;
			}
			foreach (DataGridViewRow row in grdValues.Rows)
			{
				string strColumn = (string)row.Tag;
				string strValue = Convert.ToString(row.Cells[1].Value).Trim();
				try
				{
					// Blank entries become DBNull and others are converted to the column's type:
					// "12" in an Int32 column gives 12, while "abc" raises FormatException, shows
					// the message and returns with nothing sent and edit mode still on.
					dr[strColumn] = strValue.Length == 0 ? DBNull.Value : Convert.ChangeType(strValue, dtSave.Columns[strColumn].DataType);
				}
				catch (FormatException)
				{
					MessageBox.Show(strColumn + " is not a valid value.");
					return;
				}
			}
			dtSave.Rows.Add(dr);
			CommonFunctions.TZProcessDataSet(dsSave, "server", "server");

			Velreto.Server.Client c = new Velreto.Server.Client();
			string strKey = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
			c.SetResInsOverrideMedicaid(intSpanID, dsSave, strKey);
			// The field now holds the newly fetched set, so the grid shows what the server stored;
			// the DataSet passed to Initialize is not changed.
			dsOverride = c.GetResInsOverride(intSpanID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			PopulateUI();
			EnableUI(false);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (OnCloseForm != null)
			{
				OnCloseForm(this, new EventArgs());
			}
		}

		private void InitializeComponent()
		{
			this.grdValues = new DataGridView();
			this.btnEdit = new Button();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.btnClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.grdValues)).BeginInit();
			this.SuspendLayout();
			this.grdValues.AllowUserToAddRows = false;
			this.grdValues.AllowUserToDeleteRows = false;
			this.grdValues.RowHeadersVisible = false;
			this.grdValues.Columns.Add("Field", "Claim Value");
			this.grdValues.Columns.Add("Value", "Entry");
			this.grdValues.Columns[0].Width = 260;
			this.grdValues.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.grdValues.Location = new Point(8, 8);
			this.grdValues.Size = new Size(600, 420);
			this.grdValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdValues.Name = "grdValues";
			this.btnEdit.Text = "Edit";
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Location = new Point(8, 436);
			this.btnEdit.Size = new Size(75, 26);
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			this.btnSave.Text = "Save";
			this.btnSave.Name = "btnSave";
			this.btnSave.Location = new Point(89, 436);
			this.btnSave.Size = new Size(75, 26);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Location = new Point(170, 436);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnClose.Text = "Close";
			this.btnClose.Name = "btnClose";
			this.btnClose.Location = new Point(533, 436);
			this.btnClose.Size = new Size(75, 26);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Controls.Add(this.grdValues);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnClose);
			this.Name = "PanelOverrideMedicaidInsEdit";
			this.Size = new Size(616, 470);
			((System.ComponentModel.ISupportInitialize)(this.grdValues)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
