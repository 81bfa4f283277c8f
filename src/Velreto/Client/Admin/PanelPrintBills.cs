/*
 * Shows the facility's private bill override rows in a read-only grid and edits the selected row
 * in the text boxes below it. Initialize checks access, loads the dataset through Maintenance,
 * binds the grid, fills the fields and locks them. Edit unlocks the override field, and the note
 * field for one kind of row. Save writes the fields into that row, sends only the changed rows and
 * then calls Initialize again. Cancel also reloads through Initialize, and a row change either
 * refills the fields or, in edit mode, offers to move the selection back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Admin
{
	public class PanelPrintBills : CustomUserControl, iFacilitySetup
	{
		VelretoButton btnEdit;
		VelretoButton btnSave;
		VelretoButton btnCancel;

		private System.ComponentModel.Container components = null;
		private Velreto.Client.Common.DataGridCustom dgOverride;

		/// <summary>
		/// Dirty flag. It is set by typing (through DataChanged), by Edit and by
		/// SetReadOnly(false), and cleared by loading and row changes. Cancel and GetDataChanged
		/// read it.
		/// </summary>
		private bool			bDataChanged;			
		private DataSet			ds;
		private Maintenance		m;

		private System.Windows.Forms.GroupBox grpPrivate;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtOverride;
		private System.Windows.Forms.Label lblPrintBill;
		private System.Windows.Forms.TextBox txtStandard;
		private System.Windows.Forms.Label lblStandard;
		/// <summary>
		/// Row whose values the fields show. It survives Initialize, so a reload after saving keeps
		/// the same row selected. It also lets the cell-change handler tell a real row change from
		/// a move within the row.
		/// </summary>
		private int				iCurrentIndex;
		/// <summary>
		/// True from Edit until the next reload or accepted row change. While it is true, a row
		/// change asks before discarding.
		/// </summary>
		private bool editmode;
		/// <summary>
		/// Guard that is true only while the cell-change handler moves the grid back itself.
		/// </summary>
		private bool bBack;

        /// <summary>
        /// Lets callers know whether the fields are currently unlocked for editing.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return this.editmode;
            }
        }
		public PanelPrintBills()
		{
			InitializeComponent();			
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

		private void InitializeComponent()
		{
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.dgOverride = new Velreto.Client.Common.DataGridCustom();
            this.grpPrivate = new System.Windows.Forms.GroupBox();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtOverride = new System.Windows.Forms.TextBox();
            this.lblPrintBill = new System.Windows.Forms.Label();
            this.txtStandard = new System.Windows.Forms.TextBox();
            this.lblStandard = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgOverride)).BeginInit();
            this.grpPrivate.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 277);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(607, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(693, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgOverride
            // 
            this.dgOverride.AllowSorting = false;
            this.dgOverride.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgOverride.BackColor = System.Drawing.Color.White;
            this.dgOverride.BackgroundColor = System.Drawing.Color.White;
            this.dgOverride.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgOverride.CaptionVisible = false;
            this.dgOverride.DataMember = "";
            this.dgOverride.EpisodeNumber = "";
            this.dgOverride.FlatMode = true;
            this.dgOverride.ForeColor = System.Drawing.Color.Black;
            this.dgOverride.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgOverride.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgOverride.Location = new System.Drawing.Point(8, 8);
            this.dgOverride.MultipleEpisodes = false;
            this.dgOverride.MultiSelect = false;
            this.dgOverride.Name = "dgOverride";
            this.dgOverride.PanelName = null;
            this.dgOverride.ParentRowsVisible = false;
            this.dgOverride.ReadOnly = true;
            this.dgOverride.RowHeadersVisible = false;
            this.dgOverride.SelectionBackColor = System.Drawing.Color.White;
            this.dgOverride.SelectionForeColor = System.Drawing.Color.Black;
            this.dgOverride.Size = new System.Drawing.Size(779, 263);
            this.dgOverride.TabIndex = 0;
            this.dgOverride.CurrentCellChanged += new System.EventHandler(this.dgOverride_OnCurrentCellChanged);
            // 
            // grpPrivate
            // 
            this.grpPrivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpPrivate.Controls.Add(this.txtNote);
            this.grpPrivate.Controls.Add(this.lblNote);
            this.grpPrivate.Controls.Add(this.btnCancel);
            this.grpPrivate.Controls.Add(this.btnSave);
            this.grpPrivate.Controls.Add(this.txtOverride);
            this.grpPrivate.Controls.Add(this.lblPrintBill);
            this.grpPrivate.Controls.Add(this.txtStandard);
            this.grpPrivate.Controls.Add(this.lblStandard);
            this.grpPrivate.Location = new System.Drawing.Point(8, 309);
            this.grpPrivate.Name = "grpPrivate";
            this.grpPrivate.Size = new System.Drawing.Size(779, 248);
            this.grpPrivate.TabIndex = 2;
            this.grpPrivate.TabStop = false;
            this.grpPrivate.Text = "Private Overrides";
            // 
            // txtNote
            // 
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.Location = new System.Drawing.Point(24, 112);
            this.txtNote.MaxLength = 600;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(563, 130);
            this.txtNote.TabIndex = 5;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(24, 88);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(64, 16);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Note";
            // 
            // txtOverride
            // 
            this.txtOverride.Location = new System.Drawing.Point(280, 56);
            this.txtOverride.MaxLength = 30;
            this.txtOverride.Name = "txtOverride";
            this.txtOverride.Size = new System.Drawing.Size(248, 20);
            this.txtOverride.TabIndex = 3;
            // 
            // lblPrintBill
            // 
            this.lblPrintBill.Location = new System.Drawing.Point(280, 32);
            this.lblPrintBill.Name = "lblPrintBill";
            this.lblPrintBill.Size = new System.Drawing.Size(112, 16);
            this.lblPrintBill.TabIndex = 2;
            this.lblPrintBill.Text = "Print On Bill";
            // 
            // txtStandard
            // 
            this.txtStandard.Location = new System.Drawing.Point(24, 56);
            this.txtStandard.MaxLength = 50;
            this.txtStandard.Name = "txtStandard";
            this.txtStandard.Size = new System.Drawing.Size(248, 20);
            this.txtStandard.TabIndex = 1;
            // 
            // lblStandard
            // 
            this.lblStandard.Location = new System.Drawing.Point(24, 32);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Size = new System.Drawing.Size(100, 16);
            this.lblStandard.TabIndex = 0;
            this.lblStandard.Text = "Standard";
            // 
            // PanelPrintBills
            // 
            this.AccessibleName = "Private Bill Override Administration";
            this.Controls.Add(this.grpPrivate);
            this.Controls.Add(this.dgOverride);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelPrintBills";
            this.Size = new System.Drawing.Size(795, 560);
            ((System.ComponentModel.ISupportInitialize)(this.dgOverride)).EndInit();
            this.grpPrivate.ResumeLayout(false);
            this.grpPrivate.PerformLayout();
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Call order is access check, load, grid style, bind, restore row, fill fields, hook
		/// change tracking, lock. Returns true once the data is shown.
		/// </summary>
		public bool Initialize()
		{			
			// Only access level 2 shows the panel; any other result hides it and returns false, so
			// callers should not go on to load or edit.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Private Bill Override Administration", "", 0, true) != (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			else
				this.Visible = true;

			// Each call fetches a new dataset and replaces ds, so unsaved edits in the old one are
			// dropped. Cancel relies on this to discard changes.
			this.m = new Maintenance();
			this.ds = this.m.GetFacilityAdmin_PrintBills(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
														((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Initialize runs again after every save and cancel, so the table style is added only
			// on the first call to avoid duplicate styles.
			if (this.dgOverride.TableStyles.Count == 0)
			{
				DataGridTableStyle OverrideCS = new DataGridTableStyle();
				OverrideCS.RowHeadersVisible = false;
				OverrideCS.MappingName = "PrivateBillOverride";

				DataGridTextBoxColumnCustom columnBilling = new DataGridTextBoxColumnCustom();
				columnBilling.MappingName = "Standard";
				columnBilling.HeaderText = "Standard";
				columnBilling.Width = 400;
				OverrideCS.GridColumnStyles.Add(columnBilling);

				DataGridTextBoxColumnCustom columnPrintBill = new DataGridTextBoxColumnCustom();
				columnPrintBill.MappingName = "Override";
				columnPrintBill.HeaderText = "Print On Bill";
				columnPrintBill.Width = 360;
				OverrideCS.GridColumnStyles.Add(columnPrintBill);

				this.dgOverride.TableStyles.Add(OverrideCS);
			}
			
			this.dgOverride.Enabled = true;
			// Clearing DataSource first makes the grid rebind to the freshly loaded table rather
			// than keep the old binding.
			this.dgOverride.DataSource = null;
			this.dgOverride.DataSource = this.ds.Tables["PrivateBillOverride"];
			// Restores the row that was selected before the reload. iCurrentIndex starts at 0, so
			// the first load selects the first row.
			this.dgOverride.CurrentRowIndex = this.iCurrentIndex;
			PopulateUI();

			// Text set by PopulateUI above fires no handler yet. SetReadOnly then resets
			// bDataChanged, so loading never counts as an edit.
			SetChanges(this.Controls);
			SetReadOnly(this.Controls,true);
			bDataChanged = false;
			this.editmode = false;
			return true;
		}

		#region Events
		
		/// <summary>
		/// CurrentRowIndex is -1 when the grid has no current row, such as with an empty table, and
		/// then Edit does nothing. The Standard field is never unlocked here, so only Override and
		/// Note can change.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (this.dgOverride.CurrentRowIndex > -1)
			{
				this.txtOverride.ReadOnly = false;
				// Only the row whose ListOrder is 15 has an editable note; every other row keeps
				// the note read-only.
				if ((int)((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["ListOrder"] == 15)
					this.txtNote.ReadOnly = false;
				else
					this.txtNote.ReadOnly = true;
				this.btnSave.Enabled = true;
				this.btnCancel.Enabled = true;
				// Entering edit mode counts as a change, so Cancel asks for confirmation even if
				// nothing was typed.
				bDataChanged = true;
				this.editmode = true;
			}
		}

		/// <summary>
		/// The same message covers every false result from SaveChanges. Because IsValid always
		/// passes, that means a nonzero result from the server.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (!SaveChanges())
				MessageBox.Show("The changes could not be saved.", "Save Failed",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (bDataChanged) 
			{
				if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
														MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					Initialize();
			}
			else
				Initialize();
		}

		/// <summary>
		/// Example: the user edits row 2's Override. The DataRow is updated, GetChanges yields just
		/// that modified row, the server returns 0, and Initialize reloads with row 2 still
		/// selected. On a nonzero result nothing is reloaded, the fields stay editable and ds keeps
		/// the pending change.
		/// </summary>
		public bool SaveChanges()
		{
			if (IsValid())
			{	
				// The grid row index is used directly against the dataset rows. This relies on
				// grid sorting being turned off, which keeps both orders the same.
				DataRow dr = this.ds.Tables["PrivateBillOverride"].Rows[this.dgOverride.CurrentRowIndex];
				dr["Override"] = this.txtOverride.Text;
				// The note is written back only for the ListOrder 15 row, which matches the only
				// row where Edit unlocks it.
				if ((int)dr["ListOrder"] == 15)
					dr["Note"] = this.txtNote.Text;
				this.m = new Maintenance();
				int i = 0;
				if (this.ds.HasChanges())
					i = this.m.SetFacilityAdmin_PrintBills (this.ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());				
				// A result of 0 means success. With no pending changes nothing is sent, i stays 0,
				// and the panel simply reloads.
				if (i == 0) 
				{
					Initialize();
					return true;
				}
			}
			return false; 	
		}

		/// <summary>
		/// No checks are made, so saving is never blocked here.
		/// </summary>
		public bool IsValid()
		{
			return true;
		}

		/// <summary>
		/// Gives callers the dirty flag, for example to decide whether to warn before leaving the
		/// panel.
		/// </summary>
		public bool GetDataChanged()
		{ return bDataChanged; }

		public void SetDataChanged(Boolean b)
		{ bDataChanged =  b; }

		public void ClearUI()
		{
			
		}
		/// <summary>
		/// Copies the current row into the fields. ToString turns DBNull into an empty string, and
		/// rows other than ListOrder 15 show a blank note.
		/// </summary>
		public void PopulateUI()
		{
			if (this.dgOverride.CurrentRowIndex > -1)
			{
				this.txtStandard.Text = ((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["Standard"].ToString(); ;
				this.txtOverride.Text = ((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["Override"].ToString();
				if ((int)((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["ListOrder"] == 15)
					this.txtNote.Text = ((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["Note"].ToString();
				else
					this.txtNote.Text = "";
			}
		}

		/// <summary>
		/// Answering Yes to the prompt, or changing rows outside edit mode, both take the else
		/// branch. There the new row's values replace the fields and the two editable boxes lock
		/// again.
		/// </summary>
		private void dgOverride_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// The index check ignores cell moves within the same row; only a change of row prompts
			// and repopulates.
			if (this.dgOverride.CurrentRowIndex > -1 && !bBack && 
				this.dgOverride.CurrentRowIndex != this.iCurrentIndex)
			{
				if (EditMode && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
																					MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Setting Position raises CurrentCellChanged again. bBack stops that nested
					// call from prompting a second time or overwriting the fields.
					bBack = true;
					this.dgOverride.BindingContext[this.dgOverride.DataSource].Position = this.iCurrentIndex;
					bBack = false;
					// Mono's DataGrid ignores that move while it raises this event for the click (the grid
					// stays on the clicked row, which Save then writes), so the row is put back after it.
					this.BeginInvoke(new MethodInvoker(delegate { this.dgOverride.CurrentRowIndex = this.iCurrentIndex; }));
				}
				else
				{
					// This repeats PopulateUI's copy of Standard, Override and Note for the newly
					// selected row.
					this.txtStandard.Text = ((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["Standard"].ToString();
					this.txtOverride.Text = ((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["Override"].ToString();
					if ((int)((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["ListOrder"] == 15)
						this.txtNote.Text = ((DataTable)this.dgOverride.DataSource).Rows[this.dgOverride.CurrentRowIndex]["Note"].ToString();
					else
						this.txtNote.Text = "";
					this.txtOverride.ReadOnly = true;
					this.txtNote.ReadOnly = true;
					bDataChanged = false;
					this.editmode = false;
					// Record the new row, so later events compare against it and a reload restores
					// it.
					this.iCurrentIndex = this.dgOverride.CurrentRowIndex;
				}
			}
		}
		#endregion
		#region Event Handlers
		/// <summary>
		/// Recurses into nested containers such as the group box, so the boxes inside it are hooked
		/// as well.
		/// </summary>
		private void SetChanges(Control.ControlCollection collControl)
		{
			foreach (Control c in collControl)
			{
				// The grid is skipped, so selecting rows never marks the data as changed.
				if (!(c is DataGridCustom))
				{
					if (c is TextBox) (c as TextBox).TextChanged += new EventHandler(DataChanged);
					if (c is CustomComboBox) (c as CustomComboBox).SelectionChangeCommitted += new EventHandler(DataChanged);
					SetChanges(c.Controls);
				}
			}
		}

		/// <summary>
		/// Only ever sets the flag. Reloading or changing rows is what clears it.
		/// </summary>
		protected void DataChanged(object sender, System.EventArgs e)
		{bDataChanged=true; }
		/// <summary>
		/// Example: with bFlag true, the text boxes become read-only and leave the tab order, Edit
		/// is enabled, and Save and Cancel are disabled. With false it is the other way round.
		/// </summary>
		private void SetReadOnly( Control.ControlCollection collControl, bool bFlag )
		{
			foreach( Control c in collControl )
			{
				if( c is TextBox )
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;					
				}
				if( c is CustomComboBox )
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				if( c is DateTimePickerCustom )
				{
					((DateTimePickerCustom)c).SetReadOnly( bFlag );
				}
				if( c is Button )
				{
					// Save and Cancel are enabled only while editing; every other button, such as
					// Edit, works the other way round.
					if (((Button)c).Name=="btnSave" || ((Button)c).Name=="btnCancel")
						c.Enabled = !bFlag;
					else
						((Button)c).Enabled = bFlag;
				}
				// Recursion reaches Save and Cancel, which sit inside the group box rather than
				// directly on the panel.
				SetReadOnly( c.Controls, bFlag );	
			}
			// Read-only means nothing is pending, and editable means a change is assumed.
			bDataChanged = !bFlag;
		}		
		#endregion
			
	}
}
