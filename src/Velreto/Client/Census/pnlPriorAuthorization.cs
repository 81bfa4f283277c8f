/*
 * Loads a span's prior authorizations into a data-bound grid and saves edits back as a change set.
 * Initialize keeps the span ID and loads the table. Edit allows editing, adding and removing rows,
 * and Cancel rejects every change made since the load. Save commits pending edits, drops blank new
 * rows, stamps the span ID on new ones, sends only the changes and reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// The "Prior Authorization" page of frmInsuranceOverride: the payor's authorizations for the
	/// span (number and the dates it covers). Edit unlocks the list (rows can be added and
	/// removed), Save stores it with XREFInsuranceSpanPriorAuthorizationUpdate and reloads it,
	/// Close closes the form.
	/// </summary>
	public class pnlPriorAuthorization : UserControl, iOverridePanel
	{
		public delegate void CloseFormEventHandler(object OverridePanel, System.EventArgs CloseArgs);
		public event CloseFormEventHandler OnCloseForm;

		private int intSpanID;
		private DataSet dsPriorAuthorization;
		private DataGridView grdAuthorization;
		private Button btnEdit;
		private Button btnSave;
		private Button btnCancel;
		private Button btnClose;

		public pnlPriorAuthorization()
		{
			InitializeComponent();
		}

		public bool EditMode
		{
			get { return btnSave.Enabled; }
		}

		public void CancelEdit()
		{
			// RejectChanges undoes rows added, edited or deleted since the last load, and the
			// bound grid shows the result.
			Authorizations().RejectChanges();
			EnableUI(false);
		}

		public void Initialize(int intSpanID)
		{
			this.intSpanID = intSpanID;
			LoadAuthorizations();
			EnableUI(false);
		}

		private DataTable Authorizations()
		{
			return dsPriorAuthorization.Tables[0];
		}

		private void LoadAuthorizations()
		{
			dsPriorAuthorization = new Velreto.Server.Client().XREFInsuranceSpanPriorAuthorizationSelect(intSpanID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// A null or table-less reply becomes an empty table, so the grid always has a table to
			// bind.
			if (dsPriorAuthorization == null) { dsPriorAuthorization = new DataSet(); }
			if (dsPriorAuthorization.Tables.Count == 0) { dsPriorAuthorization.Tables.Add("XREFInsuranceSpanPriorAuthorization"); }
			grdAuthorization.DataSource = Authorizations();
		}

		/// <summary>
		/// Key columns are not shown (the grid makes its columns when it binds).
		/// </summary>
		private void grdAuthorization_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach (DataGridViewColumn col in grdAuthorization.Columns)
			{
				// For example, XREFInsuranceSpanID is hidden but stays in the table and in the
				// change set.
				col.Visible = !col.DataPropertyName.EndsWith("ID");
			}
		}

		private void EnableUI(bool pEnable)
		{
			grdAuthorization.ReadOnly = !pEnable;
			grdAuthorization.AllowUserToAddRows = pEnable;
			grdAuthorization.AllowUserToDeleteRows = pEnable;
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
			grdAuthorization.EndEdit();
			// Ends the cell edit and then the current row edit, so a row still being typed is in
			// the table before changes are gathered.
			BindingContext[Authorizations()].EndCurrentEdit();
			// Select returns an array, so rows can be removed from the table inside this loop.
			foreach (DataRow dr in Authorizations().Select("", "", DataViewRowState.Added))
			{
				// a line left empty is not an authorization
				if (Array.TrueForAll(dr.ItemArray, v => v == DBNull.Value))
				{
					// A removed added row leaves no trace, so it is not in the change set.
					Authorizations().Rows.Remove(dr);
				}
				else if (Authorizations().Columns.Contains("XREFInsuranceSpanID") && dr["XREFInsuranceSpanID"] == DBNull.Value)
				{
					dr["XREFInsuranceSpanID"] = intSpanID;
				}
			}

			// GetChanges gives null when nothing changed; the server is then not called, but the
			// list is still reloaded.
			DataSet dsSave = dsPriorAuthorization.GetChanges();
			if (dsSave != null)
			{
				CommonFunctions.TZProcessDataSet(dsSave, "server", "server");
				new Velreto.Server.Client().XREFInsuranceSpanPriorAuthorizationUpdate(intSpanID, dsSave, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			LoadAuthorizations();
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
			this.grdAuthorization = new DataGridView();
			this.btnEdit = new Button();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.btnClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.grdAuthorization)).BeginInit();
			this.SuspendLayout();
			this.grdAuthorization.RowHeadersVisible = false;
			this.grdAuthorization.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grdAuthorization.Location = new Point(8, 8);
			this.grdAuthorization.Size = new Size(680, 440);
			this.grdAuthorization.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdAuthorization.Name = "grdAuthorization";
			this.grdAuthorization.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.grdAuthorization_DataBindingComplete);
			this.btnEdit.Text = "Edit";
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Location = new Point(8, 456);
			this.btnEdit.Size = new Size(75, 26);
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			this.btnSave.Text = "Save";
			this.btnSave.Name = "btnSave";
			this.btnSave.Location = new Point(89, 456);
			this.btnSave.Size = new Size(75, 26);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Location = new Point(170, 456);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnClose.Text = "Close";
			this.btnClose.Name = "btnClose";
			this.btnClose.Location = new Point(613, 456);
			this.btnClose.Size = new Size(75, 26);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Controls.Add(this.grdAuthorization);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnClose);
			this.Name = "pnlPriorAuthorization";
			this.Size = new Size(696, 490);
			((System.ComponentModel.ISupportInitialize)(this.grdAuthorization)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
