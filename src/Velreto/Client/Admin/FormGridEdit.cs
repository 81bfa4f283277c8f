using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// A dialog that edits the first table of a Maintenance read in a grid and saves the changed
	/// rows (frmCollectionOverrides, frmInsuranceEditServiceGroupGL, frmMedicaidStateRate): each
	/// names its title, grid size, the columns it shows, and the calls that read and save the table.
	/// </summary>
	public abstract class FormGridEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgvGrid;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;

		private DataSet dsGrid;

		protected FormGridEdit()
		{
			InitializeComponent();
		}

		protected abstract string Title { get; }
		protected abstract Size GridSize { get; }
		/// <summary>Reads the rows the dialog edits.</summary>
		protected abstract DataSet SelectRows(Velreto.Server.Maintenance m, string key);
		/// <summary>Sends the changed rows.</summary>
		protected abstract void SaveRows(Velreto.Server.Maintenance m, DataSet changes, string key);
		/// <summary>Whether the grid shows this column.</summary>
		protected abstract bool IsShown(string column);

		/// <summary>Sets what new rows take from the dialog's arguments.</summary>
		protected virtual void PrepareTable(DataTable dt)
		{
		}

		/// <summary>Checks the rows before a save; false keeps them unsaved.</summary>
		protected virtual bool CheckRows(DataTable dt)
		{
			return true;
		}

		/// <summary>Reads the rows again; unsaved edits are dropped.</summary>
		protected void LoadRows()
		{
			dsGrid = SelectRows(new Velreto.Server.Maintenance(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dt = dsGrid.Tables[0];
			PrepareTable(dt);
			dgvGrid.DataSource = dt;
		}

		/// <summary>
		/// Columns are hidden once the grid has made them: the dialog is loaded before it is shown,
		/// and the grid binds (and makes its columns) only when its window is created.
		/// </summary>
		private void dgvGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach (DataGridViewColumn col in dgvGrid.Columns)
				col.Visible = IsShown(col.Name);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			dgvGrid.EndEdit();
			this.BindingContext[dsGrid.Tables[0]].EndCurrentEdit();
			if (!CheckRows(dsGrid.Tables[0])) return;
			if (dsGrid.HasChanges())
				SaveRows(new Velreto.Server.Maintenance(), dsGrid.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			LoadRows();
		}

		private void InitializeComponent()
		{
			Size grid = GridSize;
			this.dgvGrid = new System.Windows.Forms.DataGridView();
			this.dgvGrid.Location = new System.Drawing.Point(8, 8);
			this.dgvGrid.Size = grid;
			this.dgvGrid.Name = "dgvGrid";
			this.dgvGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvGrid_DataBindingComplete);
			this.Controls.Add(this.dgvGrid);
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(grid.Width - 148, grid.Height + 16);
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Controls.Add(this.btnSave);
			this.btnClose = new System.Windows.Forms.Button();
			this.btnClose.Location = new System.Drawing.Point(grid.Width - 67, grid.Height + 16);
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.btnClose);

			this.ClientSize = new System.Drawing.Size(grid.Width + 16, grid.Height + 48);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = GetType().Name;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Title;
		}
	}
}
