/*
 * Base form that subclasses set up through the protected constructor. It places a grid at the
 * given bounds with a Close button under it. With WithOK set, the grid is editable and an OK
 * button sits beside a button renamed Cancel. Subclasses override btnOK_Click to commit their
 * edits. Close/Cancel carries DialogResult.Cancel and is the form's CancelButton, so Escape closes
 * the form without calling the override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// A grid with a Close button, or with OK and Cancel where its amounts are entered: the base of the
	/// payment batch's detail, summary and entry dialogs.
	/// </summary>
	public class frmBillingGrid : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		protected System.Windows.Forms.DataGridView dgGrid;
		private Common.VelretoButton btnClose;
		private Common.VelretoButton btnOK;

		/// <summary>
		/// The buttons stand at ButtonsTop under the grid's right edge; WithOK makes the grid editable,
		/// adds OK (btnOK_Click) and names Close "Cancel".
		/// </summary>
		protected frmBillingGrid(string Name, string Caption, Rectangle GridBounds, DataGridViewAutoSizeColumnsMode SizeMode, int ButtonsTop, bool WithOK)
		{
			InitializeComponent();
			this.Name = Name;
			this.Text = Caption;
			this.dgGrid.AutoSizeColumnsMode = SizeMode;
			this.dgGrid.Bounds = GridBounds;
			// Close stands 80 px in from the grid's right edge, and OK 166 px in (80 wide plus a 6
			// px gap); a grid ending at x=488 puts Close at 408 and OK at 322.
			this.btnClose.Location = new Point(GridBounds.Right - 80, ButtonsTop);
			// The client area is 8 px wider than the grid's right edge and ends 40 px below the
			// button top, which is a 32 px button plus 8 px margin.
			this.ClientSize = new Size(GridBounds.Right + 8, ButtonsTop + 40);
			if (WithOK)
			{
				this.dgGrid.ReadOnly = false;
				this.btnClose.Text = "Cancel";
				this.btnOK = new Velreto.Client.Common.VelretoButton();
				this.btnOK.Location = new Point(GridBounds.Right - 166, ButtonsTop);
				this.btnOK.Name = "btnOK";
				this.btnOK.Size = new System.Drawing.Size(80, 32);
				this.btnOK.Text = "OK";
				this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
				this.Controls.Add(this.btnOK);
			}
		}

		/// <summary>
		/// Empty here, so OK does nothing unless a subclass overrides this.
		/// </summary>
		protected virtual void btnOK_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgGrid = new System.Windows.Forms.DataGridView();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
			this.SuspendLayout();
			this.dgGrid.AllowUserToAddRows = false;
			this.dgGrid.AllowUserToDeleteRows = false;
			this.dgGrid.Location = new System.Drawing.Point(8, 8);
			this.dgGrid.Name = "dgGrid";
			this.dgGrid.ReadOnly = true;
			this.dgGrid.RowHeadersVisible = false;
			this.dgGrid.TabIndex = 0;
			this.btnClose.Icon = "exit_24";
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.dgGrid);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.dgGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
