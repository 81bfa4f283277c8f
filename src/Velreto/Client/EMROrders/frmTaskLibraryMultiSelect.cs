/*
 * Wraps the task-library selection control in a dialog with a description filter and OK/Cancel
 * buttons. Initialize passes the data set and task set id straight to the control. Every filter
 * keystroke asks the control to reload, and dtResult reads the control's result at the moment it
 * is asked for.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Dialog for choosing tasks from the facility's task library: the library list
	/// (CtrlTaskLibraryMultiSelectForm) with a description filter, OK and Cancel. dtResult holds
	/// the tasks checked when OK was pressed.
	/// </summary>
	public class frmTaskLibraryMultiSelect : Form
	{
		private CtrlTaskLibraryMultiSelectForm ctrlLibrary = new CtrlTaskLibraryMultiSelectForm();
		private Panel pnlBottom = new Panel();
		private Label lblFilter = new Label();
		private TextBox txtFilter = new TextBox();
		private Velreto.Client.Common.VelretoButton btnOK = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();

		public frmTaskLibraryMultiSelect()
		{
			this.Text = "Task Library";
			this.ClientSize = new Size(640, 420);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;

			pnlBottom.Dock = DockStyle.Bottom;
			pnlBottom.Height = 40;
			lblFilter.Text = "Description:"; lblFilter.Left = 8; lblFilter.Top = 12; lblFilter.AutoSize = true;
			txtFilter.Name = "txtFilter"; txtFilter.Left = 86; txtFilter.Top = 9; txtFilter.Width = 200;
			txtFilter.TextChanged += new EventHandler(txtFilter_TextChanged);
			btnOK.Name = "btnOK"; btnOK.Text = "OK"; btnOK.Size = new Size(80, 26); btnOK.Location = new Point(460, 7);
			// Both buttons close the dialog through their DialogResult alone. OK is also the
			// accept button, so pressing Enter in the filter box closes with OK.
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 26); btnCancel.Location = new Point(548, 7);
			btnCancel.DialogResult = DialogResult.Cancel;
			pnlBottom.Controls.AddRange(new Control[] { lblFilter, txtFilter, btnOK, btnCancel });

			ctrlLibrary.Name = "ctrlLibrary";
			ctrlLibrary.Dock = DockStyle.Fill;
			// The fill control is added before the bottom-docked panel, so the panel is laid out
			// first and the library takes the remaining space.
			this.Controls.Add(ctrlLibrary);
			this.Controls.Add(pnlBottom);
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		public void Initialize(DataSet dsOriginal, int xEMRTaskSetID)
		{
			ctrlLibrary.Initialize(dsOriginal, xEMRTaskSetID);
		}

		public DataTable dtResult
		{
			get { return ctrlLibrary.dtResult; }
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			// Reloads on every change of the text, with the other two arguments empty; an empty
			// filter text is passed as it is.
			ctrlLibrary.ReloadControls(string.Empty, string.Empty, txtFilter.Text);
		}
	}
}
