/*
 * Lets a user with read-write access choose which services belong to a summarization group, using
 * a check box list grouped by parent service. Initialize does all loading: it checks access, binds
 * the group and service-group combo boxes, fetches the group's cross-reference rows into ds, and
 * fills the list with a check where a service already has a row. Edit unlocks the list. Save
 * rewrites the cross-reference rows for the shown service group and sends only the changes to the
 * server. Cancel, a group change and a finished save all call Initialize again, which reselects
 * the group held in iGroup and drops unsaved edits.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	#region "Group Service Assignment"

	public class PanelGroupServiceAssignment : CustomUserControl, iServiceAdmin
	{
		#region "Instance Variables"

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblGroup;
		private Velreto.Client.Common.CustomComboBox cmbGroup;
		private System.Windows.Forms.GroupBox grpService;
		private Velreto.Client.Common.CheckBoxList lstService;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private bool editmode;
		private DataSet	ds;
		private Velreto.Server.Maintenance m;
		private Velreto.Client.Common.CustomComboBox cmbServiceGroup;
		private System.Windows.Forms.Label lblServiceGroup;
		/// <summary>
		/// Group to reselect on the next Initialize; 0 means nothing chosen yet, so the first group
		/// is used.
		/// </summary>
		private int iGroup;
		private DataTable dtServices;
		/// <summary>
		/// Stays false while Initialize rebinds the combo boxes, so
		/// cmbServiceGroup_SelectedIndexChanged does not rebuild the list from a ds that is only
		/// partly loaded.
		/// </summary>
		private bool bLoad;
		#endregion "End Instance Variables"

		#region "Instance Methods"

		public PanelGroupServiceAssignment()
		{
			InitializeComponent();
		}
		public bool EditMode
		{
			get { return editmode;}
		}
		public bool Initialize()
		{
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Group Service Assignment", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                this.Visible = true;
                bLoad = false;
                m = new Velreto.Server.Maintenance();
                ds = m.GetSummarizationGroups(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                cmbGroup.DataSource = ds.Tables["SummarizationGroup"];
                cmbGroup.DisplayMember = "Name";
                cmbGroup.ValueMember = "SummarizationGroupID";
                dtServices = BillingUtil.GetServiceList();
                // Service-group choices are rows of the full service list kept by this filter,
                // sorted by name.
                DataView dvParentServices = new DataView(this.dtServices, "ParentID > 1 AND xServiceID = 0 AND RecordStatus > -1", "Name", DataViewRowState.CurrentRows); ;
                cmbServiceGroup.DataSource = null;
                cmbServiceGroup.DataSource = dvParentServices;
                cmbServiceGroup.DisplayMember = "Name";
                cmbServiceGroup.ValueMember = "ServiceID";

                if (iGroup == 0)
                {
                    // On an empty group list, setting index 0 throws; it is swallowed and
                    // SelectedIndex stays -1, which later disables Edit.
                    try
                    {
                        cmbGroup.SelectedIndex = 0;
                    }
                    catch
                    {
                    }
                }
                else
                    cmbGroup.SelectedValue = iGroup;

                if (cmbGroup.SelectedIndex > -1)
                    ds = m.GetServiceSummarizationGroup((int)cmbGroup.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                else
                    ds = m.GetServiceSummarizationGroup(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()); // empty data set

                // Set the prime key to use for the tables contains method
                this.ds.Tables["XREFServiceSummarizationGroup"].PrimaryKey = new DataColumn[] { ds.Tables["XREFServiceSummarizationGroup"].Columns["ServiceID"] };
                // Builds the list only for services under the chosen service group; the check
                // state comes from the primary key set just above.
                DataView dv = new DataView(ds.Tables["Service"], "ParentID = " + cmbServiceGroup.SelectedValue.ToString(), "Name", DataViewRowState.CurrentRows);

                this.lstService.Clear();
                foreach (DataRowView row in dv)
                {
                    this.lstService.AddItem(row["ServiceName"].ToString(), false, (this.ds.Tables["XREFServiceSummarizationGroup"].Rows.Contains(row["ServiceID"])), row["ServiceID"].ToString(), "");
                }

                editmode = false;
                SetReadOnly(true);

                // Overrides SetReadOnly(true), which always enables Edit, so Edit is off when no
                // group exists.
                if (this.cmbGroup.SelectedIndex < 0)
                    this.btnEdit.Enabled = false;
                else
                    this.btnEdit.Enabled = true;
                bLoad = true;

                return true;
            }
            else
            {
                this.Visible = false;
                // A caller gets false and a hidden panel whenever access is not READ_WRITE.
                return false;
            }
		}

		/// <summary>
		/// true locks the list and leaves only Edit usable; false does the reverse; editmode always
		/// ends as !bFlag.
		/// </summary>
		private void SetReadOnly(bool bFlag)
		{
			//if flag is true then set control to read only
			btnEdit.Enabled = bFlag;
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;
			lstService.EnableInside = !bFlag;
			editmode = !bFlag;
		}
		#endregion "End Instance Methods"

		#region "Event Handlers"

		private void cmbGroup_OnSelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Returning on "No" keeps the edits and puts the combo box back on the group the
			// list still holds.
			if (editmode) // warn user that any unsaved changes will be discared
			{
				if (DialogResult.No == MessageBox.Show("Are you sure that you want to discard your changes?", 
					"Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Setting the selection from code does not raise SelectionChangeCommitted, so
					// this restore does not re-enter the handler.
					if (iGroup == 0)
						cmbGroup.SelectedIndex = 0;
					else
						cmbGroup.SelectedValue = iGroup;
					return;
				}
			}
			// Stored before Initialize so the reload reselects this group instead of the first
			// one.
			this.iGroup = (int)cmbGroup.SelectedValue;
			Initialize();// Redraw screen
		}
		#endregion "End Event Handlers"

		#region "Windows Form Designer generated code"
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
		
		private void InitializeComponent()
		{
            this.lblGroup = new System.Windows.Forms.Label();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.grpService = new System.Windows.Forms.GroupBox();
            this.lblServiceGroup = new System.Windows.Forms.Label();
            this.cmbServiceGroup = new Velreto.Client.Common.CustomComboBox();
            this.lstService = new Velreto.Client.Common.CheckBoxList();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.grpService.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(20, 8);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(152, 16);
            this.lblGroup.TabIndex = 5;
            this.lblGroup.Text = "Group";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(20, 24);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(240, 22);
            this.cmbGroup.TabIndex = 0;
            this.cmbGroup.SelectionChangeCommitted += new System.EventHandler(this.cmbGroup_OnSelectionChangeCommitted);
            // 
            // grpService
            // 
            this.grpService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpService.Controls.Add(this.lblServiceGroup);
            this.grpService.Controls.Add(this.cmbServiceGroup);
            this.grpService.Controls.Add(this.lstService);
            this.grpService.Location = new System.Drawing.Point(20, 90);
            this.grpService.Name = "grpService";
            this.grpService.Size = new System.Drawing.Size(752, 416);
            this.grpService.TabIndex = 2;
            this.grpService.TabStop = false;
            // 
            // lblServiceGroup
            // 
            this.lblServiceGroup.Location = new System.Drawing.Point(32, 16);
            this.lblServiceGroup.Name = "lblServiceGroup";
            this.lblServiceGroup.Size = new System.Drawing.Size(100, 15);
            this.lblServiceGroup.TabIndex = 2;
            this.lblServiceGroup.Text = "Service Group";
            // 
            // cmbServiceGroup
            // 
            this.cmbServiceGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServiceGroup.Location = new System.Drawing.Point(32, 32);
            this.cmbServiceGroup.Name = "cmbServiceGroup";
            this.cmbServiceGroup.Size = new System.Drawing.Size(240, 22);
            this.cmbServiceGroup.TabIndex = 0;
            this.cmbServiceGroup.SelectedIndexChanged += new System.EventHandler(this.cmbServiceGroup_SelectedIndexChanged);
            // 
            // lstService
            // 
            this.lstService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstService.AutoScroll = true;
            this.lstService.BackColor = System.Drawing.SystemColors.Window;
            this.lstService.EnableInside = true;
            this.lstService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstService.HasChanged = false;
            this.lstService.LabelSize = 3;
            this.lstService.ListType = Velreto.Client.Common.CheckBoxListType.Standard;
            this.lstService.Location = new System.Drawing.Point(32, 64);
            this.lstService.Name = "lstService";
            this.lstService.Size = new System.Drawing.Size(688, 344);
            this.lstService.TabIndex = 1;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(20, 52);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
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
            this.btnSave.Location = new System.Drawing.Point(606, 512);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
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
            this.btnCancel.Location = new System.Drawing.Point(692, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PanelGroupServiceAssignment
            // 
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grpService);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblGroup);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelGroupServiceAssignment";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpService.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region "Event Handlers"
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			this.SetReadOnly(false);
			this.editmode = true;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				// delete all rows whose service belongs to the selected service group
				foreach(DataRow row in this.ds.Tables["XREFServiceSummarizationGroup"].Select())
				{
					// Looks up the service's ParentID in the full service list. For example, with
					// service group 7 shown, rows for services under 7 are marked deleted and rows
					// under other service groups are kept, so saving one service group leaves the
					// others alone.
					if((int)this.dtServices.Select("ServiceID=" + row["ServiceID"].ToString())[0]["ParentID"] == (int)cmbServiceGroup.SelectedValue)
					{
						// Delete marks the row, which GetChanges later sends as a deletion; the
						// loop walks a copy of the current rows, so removing added rows is safe.
						row.Delete();
					}
				}
				// add rows for the service ids that are checked in the check box list
				ArrayList  arrChecked = this.lstService.GetChecked();
				// Each checked service is re-added with the current group, so a service left
				// checked ends up deleted and added again.
				for (int i = 0; i < arrChecked.Count; i++)
				{
					DataRow row = ds.Tables["XREFServiceSummarizationGroup"].NewRow();
					row["ServiceID"] = Convert.ToInt32(arrChecked[i]);
					row["SummarizationGroupID"] = this.cmbGroup.SelectedValue;  
					this.ds.Tables["XREFServiceSummarizationGroup"].Rows.Add(row);  
				}

				m = new Velreto.Server.Maintenance();
				int result = 0;
				// With nothing changed, result stays 0 and the panel simply reloads.
				if(this.ds.HasChanges())
				{
					result = m.SetServiceSummarizationGroup(this.ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				}
				if (result == 0)
					Initialize();
				else if(result == -1)
				{
					// On -1 the rejected assignments are reported and Initialize reloads the
					// server's data, dropping the edits.
					System.Windows.Forms.MessageBox.Show("One or more services could not be added to the group because other groups with the same service are " + 
						"assigned to the same Insurance");
					Initialize();
				}
				else
					MessageBox.Show("There was a problem saving your changes.", "Error: Service/Summarization Groups");
			}
		}
		/// <summary>
		/// Returns true in every case, so Save never stops here.
		/// </summary>
		private bool IsValid()
		{
			return true;
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
		
			if (editmode) // warn user that any unsaved changes will be discared
			{
				// Answering No keeps edit mode and the list's unsaved checks.
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", 
					"Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}
			this.Initialize(); // Reset initial values
		}

		private void cmbServiceGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(bLoad)
			{
				// Check states are read from the cross-reference table in ds, not from the list,
				// so checks changed in edit mode under the previous service group are not carried
				// over.
				DataView dv = new DataView(ds.Tables["Service"], "ParentID = " + cmbServiceGroup.SelectedValue.ToString(), "Name", DataViewRowState.CurrentRows);

				this.lstService.Clear();
				foreach (DataRowView row in dv)
				{
					
					this.lstService.AddItem(row["ServiceName"].ToString(), false, (this.ds.Tables["XREFServiceSummarizationGroup"].Rows.Contains(row["ServiceID"])), row["ServiceID"].ToString(), "");
				}
			}
			// Runs even while bLoad is false, so the list stays locked outside edit mode after any
			// service-group change.
			if(!editmode)
			{
				this.lstService.EnableInside = false;
			}
		}
		#endregion "End Event Handlers"
  }
	#endregion "End Group Service Assignment"
}
