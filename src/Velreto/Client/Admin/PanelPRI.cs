/*
 * A WinForms admin panel that loads one facility's PRI settings from the server, shows them
 * read-only until Edit is pressed, and writes them back on Save. Initialize checks the cached
 * security context for read-write access and hides the panel otherwise. It then fills the yes/no
 * combo, fetches the settings DataSet and calls PopulateUI to copy the first row into the
 * controls. SaveChanges validates, builds a one-row table, sends it to the server and, on success,
 * runs Initialize again, which puts the form back into read-only mode. SetReadOnly switches every
 * nested control between viewing and editing and keeps the edit-mode and changed flags in step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	public class PanelPRI : CustomUserControl, iFacilitySetup
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set to true by SetReadOnly(false) when editing starts and to false when the form goes
		/// read-only; Cancel asks for confirmation only while it is true.
		/// </summary>
		private bool bDataChanged = false;
		private Velreto.Server.Maintenance m;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
        private bool editmode = false;
        private System.Windows.Forms.GroupBox gbPRI;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private System.Windows.Forms.CheckBox chkAllowDates;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.DateTimePickerCustom dtpcLockDate;
        private System.Windows.Forms.CheckBox chkLock;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.CustomComboBox cmbCopyPrevious;
        /// <summary>
        /// Holds the settings loaded by Initialize; PopulateUI reads it, so Initialize must run
        /// first.
        /// </summary>
        private DataSet ds = null;

		public PanelPRI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        public bool EditMode
        {
            get
            {
                return this.editmode;
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.gbPRI = new System.Windows.Forms.GroupBox();
            this.cmbCopyPrevious = new Velreto.Client.Common.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpcLockDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label2 = new System.Windows.Forms.Label();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.chkAllowDates = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.gbPRI.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(693, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(607, 154);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbPRI
            // 
            this.gbPRI.Controls.Add(this.cmbCopyPrevious);
            this.gbPRI.Controls.Add(this.label4);
            this.gbPRI.Controls.Add(this.btnSave);
            this.gbPRI.Controls.Add(this.btnCancel);
            this.gbPRI.Controls.Add(this.label3);
            this.gbPRI.Controls.Add(this.dtpcLockDate);
            this.gbPRI.Controls.Add(this.label2);
            this.gbPRI.Controls.Add(this.chkLock);
            this.gbPRI.Controls.Add(this.chkAllowDates);
            this.gbPRI.Controls.Add(this.label1);
            this.gbPRI.Location = new System.Drawing.Point(8, 46);
            this.gbPRI.Name = "gbPRI";
            this.gbPRI.Size = new System.Drawing.Size(779, 192);
            this.gbPRI.TabIndex = 7;
            this.gbPRI.TabStop = false;
            this.gbPRI.Text = "PRI";
            // 
            // cmbCopyPrevious
            // 
            this.cmbCopyPrevious.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCopyPrevious.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyPrevious.Location = new System.Drawing.Point(320, 96);
            this.cmbCopyPrevious.Name = "cmbCopyPrevious";
            this.cmbCopyPrevious.Size = new System.Drawing.Size(64, 21);
            this.cmbCopyPrevious.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(40, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Copy Previous Assessment";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(376, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Lock Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpcLockDate
            // 
            this.dtpcLockDate.Location = new System.Drawing.Point(448, 72);
            this.dtpcLockDate.LowCalendar = 0;
            this.dtpcLockDate.MonthOnly = false;
            this.dtpcLockDate.Name = "dtpcLockDate";
            this.dtpcLockDate.Size = new System.Drawing.Size(152, 24);
            this.dtpcLockDate.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(40, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Enable PRI Locking";
            // 
            // chkLock
            // 
            this.chkLock.Location = new System.Drawing.Point(320, 72);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(24, 16);
            this.chkLock.TabIndex = 2;
            this.chkLock.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // chkAllowDates
            // 
            this.chkAllowDates.Location = new System.Drawing.Point(320, 40);
            this.chkAllowDates.Name = "chkAllowDates";
            this.chkAllowDates.Size = new System.Drawing.Size(24, 16);
            this.chkAllowDates.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Allow PRI Assessment Dates Outside Episode Range";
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
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // PanelPRI
            // 
            this.AccessibleName = "PRI Administration";
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.gbPRI);
            this.Name = "PanelPRI";
            this.Size = new System.Drawing.Size(795, 560);
            this.gbPRI.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public bool Initialize()
		{
			SecurityContext objSecurityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Any access level below READ_WRITE hides the panel and returns false before any data
			// is loaded.
			if (objSecurityContext.CheckAccess("PRI Administration", "",0,true) != (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}

			this.Visible = true;
			// Every load starts read-only, which also clears bDataChanged and editmode as a side
			// effect of SetReadOnly.
			this.SetReadOnly(Controls, true);

            DataTable dtEnum = new System.Data.DataTable("xYesNo");
            dtEnum.Columns.Add("xYesNoID", typeof(int));
            dtEnum.Columns.Add("Description", typeof(string));

            // The -1 row gives the combo a blank entry for when no setting has been chosen.
            dtEnum.Rows.Add(new object[] { -1, "" });
            dtEnum.Rows.Add(new object[] { 0, "No" });
            dtEnum.Rows.Add(new object[] { 1, "Yes" });

            cmbCopyPrevious.DataSource = dtEnum;
            cmbCopyPrevious.DisplayMember = "Description";
            cmbCopyPrevious.ValueMember = "xYesNoID";


            m = new Velreto.Server.Maintenance();
            ds = m.GetFacilityAdmin_PRI(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            PopulateUI();
            // This is repeated here because CheckedChanged fires only when the value actually
            // changes, so loading an unchanged checkbox would not update the date picker.
            if (chkLock.Checked)
                dtpcLockDate.Enabled = true;
            else
                dtpcLockDate.Enabled = false;
            bDataChanged = false;
            return true;
        }

		public bool IsValid()
		{
			bool bOk = true;
			string sError = "";


            // A lock date is required only while locking is checked; it is the only check made
            // before saving.
            if (chkLock.Checked && dtpcLockDate.Text.Length == 0)
            {
                sError += "Lock Date required.\n";
                bOk = false;
            }

            if (bOk == false)
                MessageBox.Show(sError, "Error: PRI");

			return bOk;
		}

		public bool SaveChanges()
		{
			if(this.IsValid())
			{
				DataRow dr;
				DataTable tbl = new DataTable("PRIAdmin");
				tbl.Columns.Add("FacilityID",typeof(int));
				tbl.Columns.Add("AllowAssessDate",typeof(string));
                tbl.Columns.Add("AllowLocking", typeof(int));
                tbl.Columns.Add("LockingDate", typeof(DateTime));
                tbl.Columns.Add("CopyPrev", typeof(int));
				dr=tbl.NewRow();
				dr["FacilityID"]=((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                dr["AllowAssessDate"] = (chkAllowDates.Checked)?1:0;
                dr["AllowLocking"] = (chkLock.Checked)?1:0;




                // Empty or unparsable date text makes Parse throw, and the column is stored as
                // DBNull instead, for example after unchecking the lock clears the text.
                try
                {
                    dr["LockingDate"] = DateTime.Parse(dtpcLockDate.Text.ToString(), CultureInfo.InvariantCulture);
                }
                catch
                {
                    dr["LockingDate"] = System.DBNull.Value;
                }

                // Unboxes the combo's value member, so the blank entry is saved as -1.
                dr["CopyPrev"] = (int)cmbCopyPrevious.SelectedValue;


                tbl.Rows.Add(dr);
				DataSet ds = new DataSet();
				ds.Tables.Add(tbl);
				CommonFunctions.TZProcessDataSet(ds,"server","server");

                m = new Velreto.Server.Maintenance();
                // GetChanges returns the newly added row because changes were never accepted. A
                // result above zero reloads the panel; anything else only shows a message and
                // leaves the form in edit mode.
                if (m.SetFacilityAdmin_PRI(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) > 0)
                {
                    this.Initialize();
                }
                else
                {
                    MessageBox.Show("There was a problem saving your changes.", "Error: PRI Admin");
                }
				// True means validation passed, even when the server reported a failed save.
				return true;
				
			}
			return false;
		}

		/// <summary>
		/// Clearing reloads the stored settings from the server instead of blanking the fields.
		/// </summary>
		public void ClearUI()
		{
			this.Initialize();
		}

		public bool GetDataChanged()
		{
			return this.bDataChanged;
		}

		public void SetDataChanged(bool b)
		{
			this.bDataChanged = b;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.SaveChanges();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{

			// Entering edit mode sets this flag, so Cancel in edit mode always asks first. Both
			// paths reload through Initialize, which returns the form to read-only.
			if(this.bDataChanged)
			{
				if(DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					this.Initialize();
				}
			}
			else
			{
				this.Initialize();
			}
		}

		/// <summary>
		/// Walks the control tree recursively, skipping DataGridCustom subtrees, and hooks TextBox
		/// text changes and combo commits to DataChanged.
		/// </summary>
		private void SetChanges(ControlCollection collControl)
		{
			foreach(Control c in collControl)
			{
				if((c is DataGridCustom)==false)
				{
					if(c is TextBox)
					{
						((TextBox)c).TextChanged+=new EventHandler(DataChanged);
					}
					if(c is Velreto.Client.Common.CustomComboBox)
					{
						((Velreto.Client.Common.CustomComboBox)c).SelectionChangeCommitted+=new EventHandler(DataChanged);
					}
					this.SetChanges(c.Controls);
				}
			}
        }
        
		protected void DataChanged(Object sender, System.EventArgs e)
		{
			this.bDataChanged = true;
		}

		/// <summary>
		/// Recursive over all child controls. Buttons named btnSave or btnCancel get the opposite
		/// state from other buttons, so only Edit is usable while read-only and only Save and
		/// Cancel are usable while editing.
		/// </summary>
		private void SetReadOnly(ControlCollection collControl, bool bFlag)
		{
			foreach(Control c in collControl)
			{
				if(c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop =!bFlag;
				}
				if(c is Velreto.Client.Common.CustomComboBox)
				{
					((Velreto.Client.Common.CustomComboBox)c).Enabled = !bFlag;
				}

				if(c is Velreto.Client.Common.DateTimePickerCustom)
				{
					((Velreto.Client.Common.DateTimePickerCustom)c).SetReadOnly(bFlag);
				}
				if(c is CheckBox)
				{
					((CheckBox)c).Enabled = !bFlag;
				}
				if(c is System.Windows.Forms.Button)
				{
					if(((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
					{
						c.Enabled =!bFlag;
					}
					else
					{
						((Button)c).Enabled = bFlag;
					}
				}
				this.SetReadOnly(c.Controls, bFlag);
			}
			// These flags are set after the walk, so entering edit mode counts as having changed
			// data.
			this.bDataChanged= !bFlag;
            this.editmode = !bFlag;
		}


        public void PopulateUI()
        {
            // Assumes the server returned at least one row in "PRIAdmin".
            DataRow dr = ds.Tables["PRIAdmin"].Rows[0];
            // Each field sits in its own try block, so a missing column, a DBNull value or a
            // non-int value leaves only that control unchanged while the others still load.
            try
            {
                chkAllowDates.Checked = ((int)dr["PRIAssessmentDateOutsideEpisodeContext"] == 1) ? true : false;
            }
            catch
            { }
            try
            {
                chkLock.Checked = ((int)dr["PRIAllowLocking"] == 1) ? true : false;
            }
            catch
            { }

            try
            {
                // Reformats the stored date as MM/dd/yyyy in invariant culture, which matches how
                // SaveChanges parses it back.
                dtpcLockDate.Text = DateTime.Parse(dr["PRILockingDate"].ToString()).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture).ToString();
            }
            catch
            { }

            try
            {
                cmbCopyPrevious.SelectedValue = (int)dr["PRICopyPrev"];
            }
            catch
            { }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Unlocks the inputs and enters edit mode. Initialize reverses this after a save or a
            // cancel.
            this.SetReadOnly(Controls, false);
        }

        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLock.Checked)
                dtpcLockDate.Enabled = true;
            else
            {
                dtpcLockDate.Enabled = false;
                // Clearing the text when locking is turned off makes SaveChanges store DBNull for
                // the lock date.
                dtpcLockDate.Text = "";
            }
        }
    }
}
