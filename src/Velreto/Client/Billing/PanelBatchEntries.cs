/*
 * The abstract base owns every control and click handler, and leaves five steps to each derived
 * screen. Those steps are refreshing the lines, adding entries, deleting one line, and moving to
 * the post step or back to the batches. Derived screens call ShowResidents and ShowEntries,
 * normally from RefreshDetail, to bind the resident list and the grid. Click handlers only guard
 * and then call the steps. Delete asks first with the screen's DeletePrompt and DeleteCaption,
 * then calls DeleteEntry followed by RefreshDetail, so the grid always reloads after a deletion.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelBatchEntries
//
// Second step shared by the batch screens whose lines are entered per resident (A/R manual entries,
// ancillary charges, manual adjustments): the batch, a resident to add lines for, the lines entered so
// far with their totals. Add opens the screen's own entry for the resident chosen, Delete Entry removes
// the selected line; Next shows the post step, Cancel goes back to the batches (ParentPanel).
// Each screen reads its lines, names its columns and captions, and gives its entry and steps.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Base panel for the lines of a batch entered per resident; TStart is the screen's first step.
	/// </summary>
	public abstract class PanelBatchEntries<TStart> : CustomUserControl where TStart : Control
	{
		/// <summary>
		/// Public because the post and finish panels reach the batches through it.
		/// </summary>
		public TStart ParentPanel;
		protected System.Windows.Forms.Label lblBatch;
		protected System.Windows.Forms.Label lblResident;
		protected Velreto.Client.Common.CustomComboBox cmbResident;
		protected VelretoButton btnAdd;
		protected System.Windows.Forms.DataGridView dgDetail;
		protected VelretoButton btnDeleteEntry;
		protected System.Windows.Forms.Label lblTotals;
		protected VelretoButton btnNext;
		protected VelretoButton btnCancel;
		/// <summary>
		/// Asked before the selected line is deleted, and the box's caption.
		/// </summary>
		protected string DeletePrompt;
		protected string DeleteCaption;
		private System.ComponentModel.Container components = null;

		protected PanelBatchEntries()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Always returns false.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Reads the batch's lines again and shows them.
		/// </summary>
		protected abstract void RefreshDetail();

		/// <summary>
		/// The screen's entry of lines for the resident chosen.
		/// </summary>
		protected abstract void AddEntries();

		/// <summary>
		/// Receives the grid's bound row view of the current line; RefreshDetail runs right after
		/// it returns.
		/// </summary>
		protected abstract void DeleteEntry(DataRowView Entry);

		protected abstract void MoveToPost();

		protected abstract void MoveToBatches();

		/// <summary>
		/// The batch's residents, "Last, First (Episode)"; the resident chosen stays chosen.
		/// </summary>
		protected void ShowResidents(DataTable dtResidents)
		{
			// The expression column is added only once, so the same table can be passed again
			// without a duplicate-column error.
			if (!dtResidents.Columns.Contains("ResidentName"))
			{
				dtResidents.Columns.Add("ResidentName", typeof(string), "LastName + ', ' + FirstName + ' (' + EpisodeNumber + ')'");
			}
			// The chosen episode is read before rebinding, because a new DataSource resets the
			// selection. It assumes the value column holds ints.
			int EpisodeID = this.cmbResident.SelectedIndex >= 0 ? (int)this.cmbResident.SelectedValue : 0;
			this.cmbResident.DataSource = new DataView(dtResidents, "", "LastName, FirstName", DataViewRowState.CurrentRows);
			this.cmbResident.DisplayMember = "ResidentName";
			this.cmbResident.ValueMember = "EpisodeID";
			// Restored only for a positive ID, so with nothing chosen before, the combo keeps the
			// selection the rebinding gives it.
			if (EpisodeID > 0)
				this.cmbResident.SelectedValue = EpisodeID;
		}

		/// <summary>
		/// The lines, sorted by KeyColumn, with only the Shown columns in that order.
		/// </summary>
		protected void ShowEntries(DataTable dtDetail, string KeyColumn, string[] Shown, string MoneyColumn, string DateColumn)
		{
			// The grid generates its columns from the sorted view, so every table column exists
			// before the loop below adjusts them.
			this.dgDetail.DataSource = new DataView(dtDetail, "", KeyColumn, DataViewRowState.CurrentRows);
			foreach (DataGridViewColumn col in this.dgDetail.Columns)
			{
				// Columns not listed are hidden rather than removed, so their values stay
				// reachable through the row view handed to DeleteEntry.
				col.Visible = Array.IndexOf(Shown, col.Name) >= 0;
				if (col.Name == MoneyColumn)
					col.DefaultCellStyle.Format = "C";
				if (col.Name == DateColumn)
					col.DefaultCellStyle.Format = "MM/dd/yyyy";
			}
			// Display order follows Shown, and names absent from the table are skipped. For
			// example, {"Date", "Amount"} puts Date first and Amount second.
			for (int i = 0; i < Shown.Length; i++)
			{
				if (this.dgDetail.Columns.Contains(Shown[i]))
					this.dgDetail.Columns[Shown[i]].DisplayIndex = i;
			}
			// Delete Entry is enabled only while the table has rows.
			this.btnDeleteEntry.Enabled = dtDetail.Rows.Count > 0;
		}

		/// <summary>
		/// A new step beside this one, shown in its place.
		/// </summary>
		protected void MoveTo(Control objPanel)
		{
			// The actual placement is left to PanelSwitch.ShowBeside.
			PanelSwitch.ShowBeside(this, objPanel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblBatch = new System.Windows.Forms.Label();
			this.lblResident = new System.Windows.Forms.Label();
			this.cmbResident = new Velreto.Client.Common.CustomComboBox();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.dgDetail = new System.Windows.Forms.DataGridView();
			this.btnDeleteEntry = new Velreto.Client.Common.VelretoButton();
			this.lblTotals = new System.Windows.Forms.Label();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBatch
			// 
			this.lblBatch.AutoSize = true;
			this.lblBatch.Location = new System.Drawing.Point(8, 12);
			this.lblBatch.Name = "lblBatch";
			this.lblBatch.Size = new System.Drawing.Size(400, 13);
			this.lblBatch.TabIndex = 0;
			// 
			// lblResident
			// 
			this.lblResident.AutoSize = true;
			this.lblResident.Location = new System.Drawing.Point(8, 44);
			this.lblResident.Name = "lblResident";
			this.lblResident.Size = new System.Drawing.Size(52, 13);
			this.lblResident.TabIndex = 1;
			this.lblResident.Text = "Resident:";
			// 
			// cmbResident
			// 
			this.cmbResident.AccessibleName = "Resident";
			this.cmbResident.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResident.Location = new System.Drawing.Point(80, 40);
			this.cmbResident.Name = "cmbResident";
			this.cmbResident.Size = new System.Drawing.Size(260, 21);
			this.cmbResident.TabIndex = 2;
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Entries Button";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Location = new System.Drawing.Point(350, 36);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 28);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add Entries";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// dgDetail
			// 
			this.dgDetail.AllowUserToAddRows = false;
			this.dgDetail.AllowUserToDeleteRows = false;
			this.dgDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgDetail.Location = new System.Drawing.Point(8, 72);
			this.dgDetail.MultiSelect = false;
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.ReadOnly = true;
			this.dgDetail.RowHeadersVisible = false;
			this.dgDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgDetail.Size = new System.Drawing.Size(784, 440);
			this.dgDetail.TabIndex = 4;
			// 
			// btnDeleteEntry
			// 
			this.btnDeleteEntry.AccessibleName = "Delete Entry Button";
			this.btnDeleteEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteEntry.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDeleteEntry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteEntry.Location = new System.Drawing.Point(8, 520);
			this.btnDeleteEntry.Name = "btnDeleteEntry";
			this.btnDeleteEntry.Size = new System.Drawing.Size(100, 28);
			this.btnDeleteEntry.TabIndex = 5;
			this.btnDeleteEntry.Text = "Delete Entry";
			this.btnDeleteEntry.UseVisualStyleBackColor = false;
			this.btnDeleteEntry.Click += new System.EventHandler(this.btnDeleteEntry_Click);
			// 
			// lblTotals
			// 
			this.lblTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTotals.AutoSize = true;
			this.lblTotals.Location = new System.Drawing.Point(120, 528);
			this.lblTotals.Name = "lblTotals";
			this.lblTotals.Size = new System.Drawing.Size(200, 13);
			this.lblTotals.TabIndex = 6;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.Location = new System.Drawing.Point(712, 560);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 8;
			this.btnNext.Text = "Next";
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.Location = new System.Drawing.Point(624, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelBatchEntries
			// 
			this.Controls.Add(this.lblBatch);
			this.Controls.Add(this.lblResident);
			this.Controls.Add(this.cmbResident);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgDetail);
			this.Controls.Add(this.btnDeleteEntry);
			this.Controls.Add(this.lblTotals);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelBatchEntries";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// This guard lets AddEntries assume a resident is chosen.
			if (this.cmbResident.SelectedIndex < 0)
			{
				MessageBox.Show("Resident required");
				return;
			}
			this.AddEntries();
		}

		private void btnDeleteEntry_Click(object sender, System.EventArgs e)
		{
			// With no current row, nothing is asked and nothing is deleted.
			if (this.dgDetail.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgDetail.CurrentRow.DataBoundItem;
			// The default button is No, so pressing Enter does not delete the line.
			if (MessageBox.Show(this.DeletePrompt, this.DeleteCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				this.DeleteEntry(drv);
				this.RefreshDetail();
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			this.MoveToPost();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.MoveToBatches();
		}
	}
}
