using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Admin panel for a facility's reusable order schedules. The grid picks a row and the editor
	/// below it is enabled only while editing. EditMode reports that state to the facility-setup
	/// host.
	/// </summary>
	public class PanelSchedulingAdmin : Velreto.Client.Common.CustomUserControl, Velreto.Client.EMR.iFacilitySetup
	{
		private dsEMRRecurrence recurrenceData;
		private ucEMRRecurrence emrRecurrence;
		private ucSchedulingGrid schedulingGrid;

		private int facilityID;

		private SecurityContext context;

		private bool editing;
		private int currentRowIndex;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
	

		/// <summary>
		/// Constructor
		/// </summary>
		public PanelSchedulingAdmin()
		{
			//
			// Required designer constructor.
			//
			InitializeComponent();
		}
		public void Initialize()
		{
			// The cached security context supplies both the facility filter and the key passed on
			// every server call.
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			facilityID = context.OrgUnitID;

			// get the data for this facility
			if (recurrenceData == null)
			{
				// Schedules load only on the first Initialize call. Later calls rebind the rows
				// already held, without another server read.
				Velreto.Server.EMROrder emrOrder = new EMROrder();
				recurrenceData = new dsEMRRecurrence();
				DataSet ds = emrOrder.EMRRecurrenceSelectList(facilityID, context.GenerateKey());
				recurrenceData.EMRRecurrence.Merge(ds.Tables[0]);
			}

			schedulingGrid.Initialize(recurrenceData);
			SetUIValues(schedulingGrid.SelectedRow);
			// As a menu page the main window hides the panel when the user leaves it and reuses
			// the same instance on the next visit, so the page shows itself again here.
			this.Visible = true;
		}

		private void emrRecurrence_Cancelled(object sender, System.EventArgs e)
		{
			// reject any changes made to the dataset
			recurrenceData.RejectChanges();
		
			// With no grid selection after the rollback, restore the remembered index. It falls
			// back to 0 when it is -1 (an add) or past the end. An empty table selects nothing.
			if(CurrentRow == null)
			{
				// if no selected row, or row is outside of valid range...
				if(currentRowIndex < 0 || currentRowIndex >= recurrenceData.EMRRecurrence.Rows.Count)
					currentRowIndex = 0;
				if(recurrenceData.EMRRecurrence.Rows.Count > 0)
					schedulingGrid.SelectRow(recurrenceData.EMRRecurrence[currentRowIndex]);
			}
			else
				currentRowIndex = schedulingGrid.SelectedRowIndex;
			SetEditing(false);
		}

		private void emrRecurrence_RowUpdated(object sender, RecurrenceEventArgs e)
		{
			//Validate, then save the schedule
			if(IsValid(e.RecurrenceRow))
				SaveRecurrence(e.RecurrenceRow);
		}

		private bool IsValid(dsEMRRecurrence.EMRRecurrenceRow row)
		{
			//linear search for a row with the same name
			try
			{
				// Another row with the same name and a different ID counts as a duplicate.
				// Apostrophes are doubled so the name stays inside the filter's quoted literal.
				// All current rows are searched, modified or not; deleted ones (RecordStatus -1)
				// are not listed, so their names are free again.
				if(recurrenceData.EMRRecurrence.Select(string.Format("Name LIKE \'{0}\' AND EMRRecurrenceID <> {1} AND (RecordStatus IS NULL OR RecordStatus <> -1)",
					row.Name.Replace("'", "''"), row.EMRRecurrenceID), "", DataViewRowState.CurrentRows).Length != 0)
				{
					// Thrown only to reach the shared message box below, which returns false.
					throw new System.Exception("Row names must be unique.");
				}
				return true;
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}
		}

		private void SaveRecurrence(dsEMRRecurrence.EMRRecurrenceRow row)
		{
			try
			{
				// Editing is switched off before the server call. The catch switches it back on so
				// the user can correct and resave.
				SetEditing(false);

				Velreto.Server.EMROrder emrOrder = new EMROrder();
				int id = emrOrder.EMRRecurrenceSave(row.EMRRecurrenceID, row.Name, 
					row.FREQ_INT_ID, row.FacilityID, row.Recurrence, row.RecordStatus, context.GenerateKey());

				// if it's a new row...
				if(row.EMRRecurrenceID == -1)
				{
					// update its id
					row.EMRRecurrenceID = id;
					// A row from NewEMRRecurrenceRow stays detached while being edited. It joins
					// the table only after the server has assigned its ID.
					if(row.RowState == System.Data.DataRowState.Detached)
						// re-add the row
						recurrenceData.EMRRecurrence.AddEMRRecurrenceRow(row);
				}

				// After a successful save, the saved values become the baseline that later
				// RejectChanges calls return to.
				recurrenceData.AcceptChanges();
				schedulingGrid.SetData(recurrenceData);

				schedulingGrid.SelectRow(row);
				schedulingGrid.ResetButtonVisibility();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				SetEditing(true);
			}
		}

		private dsEMRRecurrence.EMRRecurrenceRow CurrentRow
		{
			get
			{
				return schedulingGrid.SelectedRow as dsEMRRecurrence.EMRRecurrenceRow;
			}
		}
		private void schedulingGrid_Editing(object sender, System.EventArgs e)
		{
			dsEMRRecurrence.EMRRecurrenceRow dataRow = (dsEMRRecurrence.EMRRecurrenceRow) schedulingGrid.SelectedRow;
			if (CurrentRow != null)
			{
				emrRecurrence.Initialize(dataRow);
				SetEditing(true);
				currentRowIndex = schedulingGrid.SelectedRowIndex;
			}
			else
			{
				MessageBox.Show("You must select a recurrence to edit.");
			}
		}

		private void SetEditing(bool editing)
		{
			// This records the grid index on every toggle. Callers that need a different value set
			// currentRowIndex after calling this.
			currentRowIndex = schedulingGrid.SelectedRowIndex;
			this.editing = editing;
			emrRecurrence.Enabled = editing;
			schedulingGrid.Enabled = !editing;
		}

		private void schedulingGrid_Adding(object sender, System.EventArgs e)
		{
			SetEditing(true);
			// -1 marks an add, so a cancel falls back to row 0.
			currentRowIndex = -1;
			dsEMRRecurrence.EMRRecurrenceRow dataRow = recurrenceData.EMRRecurrence.NewEMRRecurrenceRow();
			// -1 is the new-row marker that SaveRecurrence checks before adopting the
			// server-assigned ID.
			dataRow.EMRRecurrenceID = -1;
			dataRow.Name = "";
			dataRow.RecordStatus = 1;
			emrRecurrence.Initialize(dataRow);
		}

		private void schedulingGrid_Deleting(object sender, System.EventArgs e)
		{
			if(CurrentRow != null && MessageBox.Show("Are you sure you want to delete the schedule?", "Delete Schedule?", 
				MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				editing = true;
				dsEMRRecurrence.EMRRecurrenceRow dataRow = (dsEMRRecurrence.EMRRecurrenceRow) schedulingGrid.SelectedRow;
				// Deletion is a save with RecordStatus -1 rather than a row removal.
				dataRow.RecordStatus = -1;
				SaveRecurrence(dataRow);
			}
		}
		#region iFacilitySetup Members
		public bool EditMode
		{
			get { return editing; }
		}
		#endregion

		/// <summary>
		/// Asked by the main window before it leaves the page (its facility-requirements host, which
		/// would answer for it, is not in the build, so the menu opens this panel as a page itself).
		/// </summary>
		public bool CheckEditMode()
		{
			return EditMode;
		}

		/// <summary>
		/// While editing, moving to another row asks first. Declining cancels the move; accepting
		/// rolls back the dataset's unsaved changes.
		/// </summary>
		private void schedulingGrid_RowChanging(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(editing)
			{
				if(MessageBox.Show("Are you sure that you want to discard your changes?", "Cancel Changes?", MessageBoxButtons.YesNo)
					== DialogResult.Yes)
				{
					e.Cancel = false;
					recurrenceData.RejectChanges();
					SetEditing(false);
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		private void schedulingGrid_RowChanged(object sender, System.EventArgs e)
		{
			SetUIValues(schedulingGrid.SelectedRow);
		}
	
		private void SetUIValues(DataRow dataRow)
		{
			if(dataRow != null)
			{
				emrRecurrence.Initialize((dsEMRRecurrence.EMRRecurrenceRow)dataRow);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.schedulingGrid = new ucSchedulingGrid();
			this.emrRecurrence = new ucEMRRecurrence();
			this.SuspendLayout();

			this.schedulingGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.schedulingGrid.Location = new System.Drawing.Point(4, 4);
			this.schedulingGrid.Name = "schedulingGrid";
			this.schedulingGrid.Size = new System.Drawing.Size(780, 241);
			this.schedulingGrid.TabIndex = 2;
			this.schedulingGrid.Adding += new System.EventHandler(this.schedulingGrid_Adding);
			this.schedulingGrid.Editing += new System.EventHandler(this.schedulingGrid_Editing);
			this.schedulingGrid.Deleting += new System.EventHandler(this.schedulingGrid_Deleting);
			this.schedulingGrid.RowChanging += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.schedulingGrid_RowChanging);
			this.schedulingGrid.RowChanged += new System.EventHandler<System.EventArgs>(this.schedulingGrid_RowChanged);
			this.emrRecurrence.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.emrRecurrence.Enabled = false;
			this.emrRecurrence.Location = new System.Drawing.Point(6, 251);
			this.emrRecurrence.Name = "emrRecurrence";
			this.emrRecurrence.Size = new System.Drawing.Size(780, 310);
			this.emrRecurrence.TabIndex = 1;

			this.emrRecurrence.RowUpdated += new System.EventHandler<RecurrenceEventArgs>(this.emrRecurrence_RowUpdated);
			this.emrRecurrence.Cancelled += new System.EventHandler(this.emrRecurrence_Cancelled);

			this.AccessibleName = "Facility Scheduling Admin";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.schedulingGrid);
			this.Controls.Add(this.emrRecurrence);
			this.Name = "PanelSchedulingAdmin";
			this.Size = new System.Drawing.Size(792, 564);
			this.ResumeLayout(false);
		}
		#endregion	
	}
}
