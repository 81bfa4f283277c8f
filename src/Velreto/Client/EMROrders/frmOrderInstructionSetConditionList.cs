/*
 * Displays an instruction set's conditions in a read-only grid titled with the set's name, and
 * hands the same table back through GetResult.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The conditions of one instruction set (CtrlInstructionSetSelection's View Conditions), as
	/// InstructionSetConditionSelect returns them, listed read-only under the set's name.
	/// </summary>
	public class frmOrderInstructionSetConditionList : Form
	{
		private int mintSetID;
		private DataTable mdtConditions;
		private Label lblTitle;
		private DataGridView dgvConditions;
		private Button btnOK;
		private Button btnCancel;

		public frmOrderInstructionSetConditionList()
		{
			InitializeComponent();
		}

		public void Initialize(int pintSetID, DataTable pdtConditions)
		{
			mintSetID = pintSetID;
			mdtConditions = pdtConditions;
			// A new DataView over the caller's own table, so the grid shows that table's current
			// rows.
			dgvConditions.DataSource = new DataView(mdtConditions);
		}

		public string Title
		{
			get { return lblTitle.Text; }
			// Sets the bold heading and the window caption together.
			set { lblTitle.Text = value; Text = value; }
		}

		/// <summary>The conditions as shown (the list is read-only, so the table given to Initialize).</summary>
		public void GetResult(ref DataTable pdtResult)
		{
			pdtResult = mdtConditions;
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.dgvConditions = new DataGridView();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvConditions)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(10, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(540, 20);
			this.dgvConditions.AllowUserToAddRows = false;
			this.dgvConditions.AllowUserToDeleteRows = false;
			this.dgvConditions.Location = new System.Drawing.Point(10, 32);
			this.dgvConditions.Name = "dgvConditions";
			this.dgvConditions.ReadOnly = true;
			this.dgvConditions.RowHeadersVisible = false;
			this.dgvConditions.Size = new System.Drawing.Size(540, 260);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(394, 302);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(475, 302);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 337);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.dgvConditions);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOrderInstructionSetConditionList";
			this.StartPosition = FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.dgvConditions)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
