/*
 * Passes the Save and Cancel clicks to the embedded order panel. The dialog closes only when the
 * panel raises Saved or Cancelled, so the panel decides whether a click actually ends it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMROrders;

namespace Velreto.Client.Orders
{
	/// <summary>
	/// The dialog the order management Add menu opens: a pnlOrderEntry with Save and Cancel; it
	/// closes with OK once the panel has saved. The order type comes from the derived form.
	/// </summary>
	public class frmOrderEntry : Form
	{
		protected pnlOrderEntry pnlEntry;
		private Button btnSave;
		private Button btnCancel;

		public frmOrderEntry()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Read from the panel, so call it after the dialog has returned OK.
		/// </summary>
		public int SavedOrderID
		{
			get { return pnlEntry.SavedOrderID; }
		}

		public void Initialize(bool bSave)
		{
			pnlEntry.Initialize(bSave);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			pnlEntry.Save();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			pnlEntry.Cancel();
		}

		private void pnlEntry_Saved(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void pnlEntry_Cancelled(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.pnlEntry = new pnlOrderEntry();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.pnlEntry.Location = new Point(0, 0);
			this.pnlEntry.Name = "pnlEntry";
			this.pnlEntry.Saved += new EventHandler(this.pnlEntry_Saved);
			this.pnlEntry.Cancelled += new EventHandler(this.pnlEntry_Cancelled);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Location = new Point(254, 180);
			this.btnSave.Size = new Size(75, 25);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Location = new Point(335, 180);
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(424, 216);
			this.Controls.AddRange(new Control[] { this.pnlEntry, this.btnSave, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOrderEntry";
			this.Text = "Order";
			this.ResumeLayout(false);
		}
	}
}
