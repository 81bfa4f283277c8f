/*
 * Lets the user filter the DRG list and pick one code. Initialize binds a view sorted by DRG_ID
 * and selects the given code. Typing narrows the view. OK, Enter or a double-click stores the
 * current row's code in DRG_ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Picks a DRG from the list the admission and return-from-hospital panels hold (table 0 of
	/// their DRG DataSet: DRG_ID, Description). DRG_ID holds the chosen code once the dialog closes
	/// with OK; it opens on the code it is given.
	/// </summary>
	public class FormSearchDRG : System.Windows.Forms.Form
	{
		private Label lblSearch;
		private TextBox txtSearch;
		private DataGridView dgDRG;
		private Button btnOK;
		private Button btnCancel;
		private DataView dvDRG;
		public int DRG_ID;

		public FormSearchDRG()
		{
			InitializeComponent();
		}

		public void Initialize(int DRG_ID, DataSet dsDRG)
		{
			this.DRG_ID = DRG_ID;
			dvDRG = new DataView(dsDRG.Tables[0], "", "DRG_ID", DataViewRowState.CurrentRows);
			dgDRG.DataSource = dvDRG;
			// Find relies on the DRG_ID sort. It returns -1 for a code that is not in the list,
			// which leaves the grid's default selection.
			int i = dvDRG.Find(DRG_ID);
			if (i >= 0 && i < dgDRG.Rows.Count)
				dgDRG.CurrentCell = dgDRG.Rows[i].Cells[0];
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			// Quotes are doubled and [, * and % are bracketed, so the typed text matches literally
			// inside LIKE. Typing 12 keeps codes starting with 12, such as 12 and 125, plus any
			// description containing 12.
			string text = txtSearch.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
			dvDRG.RowFilter = text.Length == 0 ? "" : "Description LIKE '%" + text + "%' OR CONVERT(DRG_ID, 'System.String') LIKE '" + text + "%'";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (dgDRG.CurrentRow == null)
				return;
			DRG_ID = Convert.ToInt32(((DataRowView)dgDRG.CurrentRow.DataBoundItem)["DRG_ID"]);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.lblSearch = new Label();
			this.txtSearch = new TextBox();
			this.dgDRG = new DataGridView();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dgDRG)).BeginInit();
			this.SuspendLayout();
			this.lblSearch.Location = new Point(8, 11);
			this.lblSearch.Size = new Size(60, 20);
			this.lblSearch.Text = "Search";
			this.txtSearch.Location = new Point(72, 8);
			this.txtSearch.Size = new Size(300, 20);
			this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
			this.dgDRG.Location = new Point(8, 36);
			this.dgDRG.Size = new Size(460, 260);
			this.dgDRG.ReadOnly = true;
			this.dgDRG.AllowUserToAddRows = false;
			this.dgDRG.AllowUserToDeleteRows = false;
			this.dgDRG.MultiSelect = false;
			this.dgDRG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgDRG.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgDRG.CellDoubleClick += delegate { this.btnOK_Click(this, EventArgs.Empty); };
			this.btnOK.Location = new Point(312, 304);
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(393, 304);
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(476, 335);
			this.Controls.Add(this.lblSearch);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.dgDRG);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Search DRG";
			((System.ComponentModel.ISupportInitialize)(this.dgDRG)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
