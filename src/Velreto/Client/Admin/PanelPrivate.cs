/*
 * A WinForms panel for viewing and editing a facility's five private bill preferences through
 * drop-down lists, shown only to users with read-write access. Initialize is the single way to
 * reach a clean state: it checks access, builds the lookup lists, loads the facility's settings
 * from Maintenance into ds, fills the combos, hooks change tracking and locks the panel. Edit
 * unlocks it. Save validates, copies the combo values into the FacilityInfo row, sends only the
 * changed rows, and reloads on success. Cancel and ClearUI also go back through Initialize.
 * PopulateUI and SaveChanges rely on ds, so Initialize must run first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Facility private bill preferences panel.
	/// </summary>
	public class PanelPrivate : Velreto.Client.Common.CustomUserControl, iFacilitySetup
	{
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpPrivate;
		private System.Windows.Forms.Label lblAdvanceBilling;
		private Velreto.Client.Common.CustomComboBox cmbAdvanceBilling;
		private System.Windows.Forms.Label lblPrintLocation;
		private Velreto.Client.Common.CustomComboBox cmbPrintLocation;
		private System.Windows.Forms.Label lblSortOrder;
		private Velreto.Client.Common.CustomComboBox cmbSortOrder;
		private System.Windows.Forms.Label lblLetterHead;
		private Velreto.Client.Common.CustomComboBox cmbLetterHead;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by DataChanged when the user edits and cleared at the end of Initialize. Cancel and
		/// GetDataChanged read it.
		/// </summary>
		bool bDataChanged;
		/// <summary>
		/// Holds the lookup tables behind the combo lists. Each Initialize builds a new one.
		/// </summary>
		DataSet xds;
		/// <summary>
		/// Facility settings fetched from the server. Row 0 of its FacilityInfo table is the row
		/// that PopulateUI reads and SaveChanges writes.
		/// </summary>
		DataSet ds;
		Maintenance m;
        private CustomComboBox cmbEndOfMonth;
        private Label label1;
        /// <summary>
        /// Stays false until SetReadOnly runs, and becomes true only while the panel is unlocked
        /// for editing.
        /// </summary>
        bool editmode = false;
		public PanelPrivate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// Read-only to callers. Only SetReadOnly changes the value behind it.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return editmode;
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
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.grpPrivate = new System.Windows.Forms.GroupBox();
            this.cmbEndOfMonth = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.cmbLetterHead = new Velreto.Client.Common.CustomComboBox();
			this.cmbSortOrder = new Velreto.Client.Common.CustomComboBox();
			this.cmbPrintLocation = new Velreto.Client.Common.CustomComboBox();
			this.cmbAdvanceBilling = new Velreto.Client.Common.CustomComboBox();
			this.lblLetterHead = new System.Windows.Forms.Label();
			this.lblSortOrder = new System.Windows.Forms.Label();
			this.lblPrintLocation = new System.Windows.Forms.Label();
			this.lblAdvanceBilling = new System.Windows.Forms.Label();
			this.grpPrivate.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(80, 32);
			this.btnEdit.TabIndex = 0;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// grpPrivate
			// 
			this.grpPrivate.Controls.Add(this.cmbEndOfMonth);
            this.grpPrivate.Controls.Add(this.label1);
			this.grpPrivate.Controls.Add(this.btnSave);
			this.grpPrivate.Controls.Add(this.btnCancel);
			this.grpPrivate.Controls.Add(this.cmbLetterHead);
			this.grpPrivate.Controls.Add(this.cmbSortOrder);
			this.grpPrivate.Controls.Add(this.cmbPrintLocation);
			this.grpPrivate.Controls.Add(this.cmbAdvanceBilling);
			this.grpPrivate.Controls.Add(this.lblLetterHead);
			this.grpPrivate.Controls.Add(this.lblSortOrder);
			this.grpPrivate.Controls.Add(this.lblPrintLocation);
			this.grpPrivate.Controls.Add(this.lblAdvanceBilling);
			this.grpPrivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPrivate.Location = new System.Drawing.Point(8, 46);
			this.grpPrivate.Name = "grpPrivate";
			this.grpPrivate.Size = new System.Drawing.Size(779, 233);
			this.grpPrivate.TabIndex = 1;
			this.grpPrivate.TabStop = false;
			this.grpPrivate.Text = "Private Bill Preferences";
			// 
			// cmbEndOfMonth
			// 
			this.cmbEndOfMonth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbEndOfMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEndOfMonth.Location = new System.Drawing.Point(253, 123);
			this.cmbEndOfMonth.Name = "cmbEndOfMonth";
			this.cmbEndOfMonth.Size = new System.Drawing.Size(72, 21);
			this.cmbEndOfMonth.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Automatically use end of month for billing?";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(607, 195);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 10;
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
            this.btnCancel.Location = new System.Drawing.Point(693, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbLetterHead
			// 
			this.cmbLetterHead.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLetterHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLetterHead.Location = new System.Drawing.Point(526, 90);
			this.cmbLetterHead.Name = "cmbLetterHead";
			this.cmbLetterHead.Size = new System.Drawing.Size(144, 21);
			this.cmbLetterHead.TabIndex = 4;
			// 
			// cmbSortOrder
			// 
			this.cmbSortOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortOrder.Location = new System.Drawing.Point(526, 54);
			this.cmbSortOrder.Name = "cmbSortOrder";
			this.cmbSortOrder.Size = new System.Drawing.Size(144, 21);
			this.cmbSortOrder.TabIndex = 3;
			// 
			// cmbPrintLocation
			// 
			this.cmbPrintLocation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPrintLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrintLocation.Location = new System.Drawing.Point(253, 87);
			this.cmbPrintLocation.Name = "cmbPrintLocation";
			this.cmbPrintLocation.Size = new System.Drawing.Size(72, 21);
			this.cmbPrintLocation.TabIndex = 1;
			// 
			// cmbAdvanceBilling
			// 
			this.cmbAdvanceBilling.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAdvanceBilling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAdvanceBilling.Location = new System.Drawing.Point(253, 54);
			this.cmbAdvanceBilling.Name = "cmbAdvanceBilling";
			this.cmbAdvanceBilling.Size = new System.Drawing.Size(72, 21);
			this.cmbAdvanceBilling.TabIndex = 0;
			// 
			// lblLetterHead
			// 
			this.lblLetterHead.AutoSize = true;
			this.lblLetterHead.Location = new System.Drawing.Point(354, 93);
			this.lblLetterHead.Name = "lblLetterHead";
			this.lblLetterHead.Size = new System.Drawing.Size(166, 13);
			this.lblLetterHead.TabIndex = 8;
			this.lblLetterHead.Text = "Print on letterhead or plain paper?";
			// 
			// lblSortOrder
			// 
			this.lblSortOrder.AutoSize = true;
			this.lblSortOrder.Location = new System.Drawing.Point(465, 57);
			this.lblSortOrder.Name = "lblSortOrder";
			this.lblSortOrder.Size = new System.Drawing.Size(55, 13);
			this.lblSortOrder.TabIndex = 6;
			this.lblSortOrder.Text = "Sort Order";
			// 
			// lblPrintLocation
			// 
			this.lblPrintLocation.AutoSize = true;
			this.lblPrintLocation.Location = new System.Drawing.Point(162, 90);
			this.lblPrintLocation.Name = "lblPrintLocation";
			this.lblPrintLocation.Size = new System.Drawing.Size(78, 13);
			this.lblPrintLocation.TabIndex = 7;
			this.lblPrintLocation.Text = "Print Location?";
			this.lblPrintLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAdvanceBilling
			// 
			this.lblAdvanceBilling.AutoSize = true;
			this.lblAdvanceBilling.Location = new System.Drawing.Point(76, 57);
			this.lblAdvanceBilling.Name = "lblAdvanceBilling";
			this.lblAdvanceBilling.Size = new System.Drawing.Size(164, 13);
			this.lblAdvanceBilling.TabIndex = 5;
			this.lblAdvanceBilling.Text = "Does Facility do Advance Billing?";
			this.lblAdvanceBilling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PanelPrivate
			// 
			this.AccessibleName = "Private Bill Administration";
			this.Controls.Add(this.grpPrivate);
			this.Controls.Add(this.btnEdit);
			this.Name = "PanelPrivate";
			this.Size = new System.Drawing.Size(795, 560);
			this.grpPrivate.ResumeLayout(false);
			this.grpPrivate.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns true when the panel loaded. Cancel, Save and ClearUI call it again, so every
		/// call rebuilds the lists, refetches the data and relocks the panel from scratch.
		/// </summary>
		public bool Initialize()
		{
			// Users without full access see nothing. Returning false tells the caller the panel
			// did not load.
			if(((SecurityContext)Cache.GetCacheObject( "SecurityContext" )).CheckAccess("Private Bill Administration", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			else
			{
				this.Visible = true;
			}
			// Each lookup table has a blank first row, a Description to display, and an integer ID
			// that is written back as the stored setting.
			xds = new DataSet();
			DataTable xYesNo = new DataTable("xYesNo");
			xYesNo.Columns.Add("Description", typeof(string));
			xYesNo.Columns.Add("xYesNoID", typeof(int));
			xYesNo.Rows.Add("", -1);
			xYesNo.Rows.Add("No", 0);
			xYesNo.Rows.Add("Yes", 1);
			xds.Tables.Add(xYesNo);

			xYesNo = new DataTable("xLetterHead");
			xYesNo.Columns.Add("Description", typeof(string));
			xYesNo.Columns.Add("xLetterHeadID", typeof(int));
			xYesNo.Rows.Add("", -1);
			xYesNo.Rows.Add("Letterhead", 0);
			xYesNo.Rows.Add("Plain paper", 1);
			xds.Tables.Add(xYesNo);

			xYesNo = new DataTable("xSortOrder");
			xYesNo.Columns.Add("Description", typeof(string));
			xYesNo.Columns.Add("xSortOrderID", typeof(int));
			// The blank row here is 0, not -1 as in the other tables. IsValid tests SelectedIndex
			// rather than the value, so the blank row must stay first in every table.
			xYesNo.Rows.Add("", 0);
			xYesNo.Rows.Add("Alphabetic", 1);
			xYesNo.Rows.Add("Resident ID#", 2);
			xYesNo.Rows.Add("Location Order", 3);
			xYesNo.Rows.Add("Episode Number", 4);
			xds.Tables.Add(xYesNo);

			// This combo keeps the form's own BindingContext. The two other combos on the same
			// table get their own contexts below.
			cmbAdvanceBilling.DataSource = xds.Tables["xYesNo"];
			cmbAdvanceBilling.DisplayMember = "Description";
			cmbAdvanceBilling.ValueMember = "xYesNoID";

			cmbEndOfMonth.DataSource = xds.Tables["xYesNo"];
            cmbEndOfMonth.DisplayMember = "Description";
            cmbEndOfMonth.ValueMember = "xYesNoID";
            // A separate BindingContext keeps this combo's position apart from cmbAdvanceBilling,
            // which binds the same xYesNo table through the form's context; without it, picking a
            // value in one would move the other.
            cmbEndOfMonth.BindingContext = new BindingContext();

			cmbPrintLocation.DataSource = xds.Tables["xYesNo"];
			cmbPrintLocation.DisplayMember = "Description";
			cmbPrintLocation.ValueMember = "xYesNoID";
			// Same reason as above: a third independent position on the shared xYesNo table.
			cmbPrintLocation.BindingContext = new BindingContext();

			// Sort order and letterhead each bind their own table, so they need no separate
			// BindingContext.
			cmbSortOrder.DataSource = xds.Tables["xSortOrder"];
			cmbSortOrder.DisplayMember = "Description";
			cmbSortOrder.ValueMember = "xSortOrderID";

			cmbLetterHead.DataSource = xds.Tables["xLetterHead"];
			cmbLetterHead.DisplayMember = "Description";
			cmbLetterHead.ValueMember = "xLetterHeadID";

			m = new Maintenance();
			// Fetches settings for the current user's org unit. A fresh key is generated for this
			// call, as with the save call.
			ds = m.GetFacilityAdmin_Private(((SecurityContext)Cache.GetCacheObject( "SecurityContext" )).OrgUnitID, ((SecurityContext)Cache.GetCacheObject( "SecurityContext" )).GenerateKey());

			// Populate before wiring SelectionChangeCommitted. That event fires only on user
			// picks, so loading values never sets the changed flag.
			PopulateUI();
			// setup the changes
			SetChanges(this.Controls);

			// turn read only on
			SetReadOnly(this.Controls, true);
			// set datachanged to false
			bDataChanged = false;

			return true;
		}
		
		
		/// <summary>
		/// Unlocking does not reset bDataChanged; Initialize already cleared it.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(this.Controls, false);
		}

		/// <summary>
		/// The result is ignored. On failure the panel stays unlocked with the user's values still
		/// shown.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveChanges();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(bDataChanged)
			{
                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Reloading from the server drops the unsaved edits and leaves edit mode.
					this.Initialize();
				}
			}
			else
			{
				// With no changes, Cancel reloads without asking.
				this.Initialize();
			}
		}


		#region iFacilitySetup Members

		/// <summary>
		/// Returns true only when validation passes and either nothing changed or the server
		/// returned 0. Invalid input returns false after IsValid has shown its message.
		/// </summary>
		public bool SaveChanges()
		{
			DataRow row;

			if(IsValid())
			{
				// Reuse the single facility row if the server returned one. Otherwise add a new
				// row for this facility with attribute ID 0.
				if(ds.Tables["FacilityInfo"].Rows.Count > 0)
				{
					row = ds.Tables["FacilityInfo"].Rows[0];
				}
				else
				{
					row = ds.Tables["FacilityInfo"].NewRow();
					row["FacilityAttributeID"] = 0;
					row["FacilityID"] = ((SecurityContext)Cache.GetCacheObject( "SecurityContext" )).OrgUnitID;
					ds.Tables["FacilityInfo"].Rows.Add(row);
				}

				// SelectedValue is the ID column. For example, "Yes" stores 1, "Plain paper"
				// stores 1, and "Location Order" stores 3.
				row["AdvanceBilling"] = cmbAdvanceBilling.SelectedValue;
                row["PrivateBillDateAdjust"] = cmbEndOfMonth.SelectedValue;
				row["PrintLocation"] = cmbPrintLocation.SelectedValue;
				row["PrivateSortOrder"] = cmbSortOrder.SelectedValue;
				row["Letterhead"] = cmbLetterHead.SelectedValue;

				m = new Maintenance();
				int retval = 0;
				
				// Skip the server call when nothing differs. retval then stays 0, and the save is
				// treated as successful.
				if(ds.HasChanges())
				{
					// GetChanges sends only the added or modified rows, not the whole DataSet.
					retval = m.SetFacilityAdmin_Private(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject( "SecurityContext" )).GenerateKey());
				}
				
				// A return of 0 means success. Reloading then refreshes the data from the server
				// and puts the panel back to read-only.
				if(retval == 0)
				{
					this.Initialize();
					return true;
				}
			}

			// After a non-zero server result, ds keeps its pending changes, so a later save sends
			// them again together with any new edits.
			return false;
		}

		/// <summary>
		/// Besides returning the result, this shows a message box when any field is blank.
		/// </summary>
		public bool IsValid()
		{
			bool bRet = true;
			string szMessage = "";

			// Index 0 is the blank placeholder row in each list, so it counts as "not chosen".
			if(cmbAdvanceBilling.SelectedIndex == 0)
			{
				bRet = false;
				szMessage += "Advance Billing Required.\n";
			}

			if(cmbEndOfMonth.SelectedIndex == 0)
			{
                bRet = false;
                szMessage += "End Of Month Billing Required.\n";
			}

			if(cmbPrintLocation.SelectedIndex == 0)
			{
				bRet = false;
				szMessage += "Print Location Required.\n";
			}

			if(cmbSortOrder.SelectedIndex == 0)
			{
				bRet = false;
				szMessage += "Sort Order Required.\n";
			}

			if(cmbLetterHead.SelectedIndex == 0)
			{
				bRet = false;
				szMessage += "Print Letterhead/Plain Required.\n";
			}

			// All missing fields are reported in one message, not one message per field.
			if(!bRet)
			{
				MessageBox.Show(szMessage);
			}

			return bRet;
		}

		/// <summary>
		/// Lets the host ask whether the user has edited the panel since it was last loaded.
		/// </summary>
		public bool GetDataChanged()
		{
			return bDataChanged;
		}

		/// <summary>
		/// Lets the host set or clear the edited flag directly.
		/// </summary>
		public void SetDataChanged(bool b)
		{
			bDataChanged = b;
		}


#endregion 


		
#region Private Methods

		/// <summary>
		/// Refetches the saved settings from the server.
		/// </summary>
		public void ClearUI()
		{
			// Clearing means reloading the saved settings, not emptying the fields.
			this.Initialize();
		}

		/// <summary>
		/// With no FacilityInfo row nothing is assigned, so each combo stays on whatever row its
		/// binding selected.
		/// </summary>
		public void PopulateUI()
		{
			if(ds.Tables["FacilityInfo"].Rows.Count > 0)
			{
                // Stored values not in the list, such as DBNull, make the assignment fail. The
                // catch leaves that combo on its previous selection so the rest can still load.
                try { cmbAdvanceBilling.SelectedValue = ds.Tables["FacilityInfo"].Rows[0]["AdvanceBilling"]; }
                catch { }
                try { cmbEndOfMonth.SelectedValue = ds.Tables["FacilityInfo"].Rows[0]["PrivateBillDateAdjust"]; }
                catch { }
                try { cmbPrintLocation.SelectedValue = ds.Tables["FacilityInfo"].Rows[0]["PrintLocation"]; }
                catch { }
                try { cmbSortOrder.SelectedValue = ds.Tables["FacilityInfo"].Rows[0]["PrivateSortOrder"]; }
                catch { }
                try { cmbLetterHead.SelectedValue = ds.Tables["FacilityInfo"].Rows[0]["Letterhead"]; }
                catch { }
			}
		} 
		/// <summary>
		/// Walks nested containers recursively so combos inside grpPrivate are hooked too.
		/// </summary>
		private void SetChanges(Control.ControlCollection	collControl)
		{
			// Hooks the controls at every nesting depth, for example the combos inside grpPrivate.
			foreach(Control c in collControl)
			{
				// TextChanged also fires when code sets the text, unlike SelectionChangeCommitted
				// on the combos.
				if(c is TextBox)
				{
					((TextBox)c).TextChanged += new EventHandler(this.DataChanged);
				}

				if(c is CustomComboBox)
				{
					((CustomComboBox)c).SelectionChangeCommitted+= new EventHandler(this.DataChanged);
				}

				SetChanges(c.Controls);

			}
		}
		
		/// <summary>
		/// Recursive for the same reason. It also sets the EditMode flag after the walk.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			foreach(Control c in collControl)
			{

				if(c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}

				// Combos are disabled rather than made read-only, so they cannot be focused while
				// the panel is locked.
				if(c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;

				}

				// This control type locks itself through its own SetReadOnly method.
				if(c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
				}

				// Buttons are matched by their Name strings, so renaming btnSave or btnCancel
				// would move them into the other group.
				if(c is Button)
				{
					// Save and Cancel work only while editing. Every other button, such as Edit,
					// works only while read-only.
					if(((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
						c.Enabled = !bFlag;
					else
						((Button)c).Enabled = bFlag;
				}

				SetReadOnly(c.Controls, bFlag);
			}
            // Edit mode is the inverse of read-only.
            editmode = !bFlag;
		}
		/// <summary>
		/// One handler is shared by every hooked control. It only sets the flag; Cancel and the
		/// host decide what to do with it.
		/// </summary>
		protected void DataChanged(object sender, EventArgs e)
		{
			bDataChanged = true;
		}

#endregion		

	}
}
