/*
 * A single row for setting one panel's access level for a group and facility. Four check boxes act
 * as mutually exclusive options mapped to levels 1 (Read Only), 2 (Read-Write), 3 (No Access) and
 * 0 (None Set). The owner calls Initialize after construction to load the label, identifiers and
 * starting level, and may later call SetSecurityLevel. Each check-box handler clears the other
 * three boxes, stores the level and raises OnUpdateSecurity. The Fields button opens a field-level
 * dialog and raises OnUpdateField when its field flag changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	public class AccessAssignmentControl : CustomUserControl
	{
		private Label lblPanel;
		private CheckBox chkReadOnly;
		private CheckBox chkReadWrite;
		private CheckBox chkNoAccess;
		private CheckBox chkNotSet;
		private Velreto.Client.Common.VelretoButton btnFields;
		private System.ComponentModel.Container components = null;

		public int xPanelID;
		public int xSecurityLevel;
		public int FieldExists;
		public int GroupID;
		public int FacilityID;
		public delegate void UpdateSecurityEventHandler(object AccessAssignmentControl, EventArgs UpdateArgs);
		public event UpdateSecurityEventHandler OnUpdateSecurity;
		public delegate void UpdateFieldEventHandler(object AccessAssignmentControl, EventArgs UpdateArgs);
		public event UpdateFieldEventHandler OnUpdateField;

		public AccessAssignmentControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Checking a box here runs its CheckedChanged handler, so OnUpdateSecurity can fire during
		/// initialization if a listener is already attached. Any level outside 1 to 3, such as 0 or
		/// 7, checks None Set.
		/// </summary>
		public void Initialize(int xPanelID, string PanelName, int xSecurityLevel, int GroupID, int FacilityID, int FieldExists)
		{
			lblPanel.Text = PanelName;
			this.xSecurityLevel = xSecurityLevel;
			this.xPanelID = xPanelID;
			this.GroupID = GroupID;
			this.FacilityID = FacilityID;
			switch(xSecurityLevel)
			{
				case 1:
					this.chkReadOnly.Checked = true;
					break;
				case 2:
					this.chkReadWrite.Checked = true;
					break;
				case 3:
					this.chkNoAccess.Checked = true;
					break;
				default:
					this.chkNotSet.Checked = true;
					break;
			}
			// A nonzero flag marks the button as "**Fields", the same rule btnFields_Click applies
			// after the dialog closes.
			this.FieldExists = FieldExists;
			if(this.FieldExists == 0)
			{
				this.btnFields.Text = "Fields";
			}
			else
			{
				this.btnFields.Text = "**Fields";
			}
		}
		/// <summary>
		/// Uses the same level-to-box mapping as Initialize but leaves the identifiers and field
		/// flag untouched. Checking a box that was not already checked raises OnUpdateSecurity
		/// through its handler.
		/// </summary>
		public void SetSecurityLevel(int xSecurityLevel)
		{
			this.xSecurityLevel = xSecurityLevel;
			switch(xSecurityLevel)
			{
				case 1:
					this.chkReadOnly.Checked = true;
					break;
				case 2:
					this.chkReadWrite.Checked = true;
					break;
				case 3:
					this.chkNoAccess.Checked = true;
					break;
				default:
					this.chkNotSet.Checked = true;
					break;
			}
		}
		
		// Clean up any resources being used
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lblPanel = new System.Windows.Forms.Label();
			this.chkReadOnly = new System.Windows.Forms.CheckBox();
			this.chkReadWrite = new System.Windows.Forms.CheckBox();
			this.chkNoAccess = new System.Windows.Forms.CheckBox();
			this.chkNotSet = new System.Windows.Forms.CheckBox();
			this.btnFields = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// lblPanel
			// 
			this.lblPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPanel.Location = new System.Drawing.Point(0, 5);
			this.lblPanel.Name = "lblPanel";
			this.lblPanel.Size = new System.Drawing.Size(256, 16);
			this.lblPanel.TabIndex = 0;
			this.lblPanel.Text = "label1";
			// 
			// chkReadOnly
			// 
			this.chkReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkReadOnly.Location = new System.Drawing.Point(272, 5);
			this.chkReadOnly.Name = "chkReadOnly";
			this.chkReadOnly.Size = new System.Drawing.Size(80, 16);
			this.chkReadOnly.TabIndex = 1;
			this.chkReadOnly.Text = "Read Only";
			this.chkReadOnly.CheckedChanged += new System.EventHandler(this.chkReadOnly_CheckedChanged);
			// 
			// chkReadWrite
			// 
			this.chkReadWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkReadWrite.Location = new System.Drawing.Point(368, 5);
			this.chkReadWrite.Name = "chkReadWrite";
			this.chkReadWrite.Size = new System.Drawing.Size(88, 16);
			this.chkReadWrite.TabIndex = 2;
			this.chkReadWrite.Text = "Read-Write";
			this.chkReadWrite.CheckedChanged += new System.EventHandler(this.chkReadWrite_CheckedChanged);
			// 
			// chkNoAccess
			// 
			this.chkNoAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkNoAccess.Location = new System.Drawing.Point(472, 5);
			this.chkNoAccess.Name = "chkNoAccess";
			this.chkNoAccess.Size = new System.Drawing.Size(80, 16);
			this.chkNoAccess.TabIndex = 3;
			this.chkNoAccess.Text = "No Access";
			this.chkNoAccess.CheckedChanged += new System.EventHandler(this.chkNoAccess_CheckedChanged);
			// 
			// chkNotSet
			// 
			this.chkNotSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkNotSet.Location = new System.Drawing.Point(568, 5);
			this.chkNotSet.Name = "chkNotSet";
			this.chkNotSet.Size = new System.Drawing.Size(72, 16);
			this.chkNotSet.TabIndex = 4;
			this.chkNotSet.Text = "None Set";
			this.chkNotSet.CheckedChanged += new System.EventHandler(this.chkNotSet_CheckedChanged);
			// 
			// btnFields
			// 
			this.btnFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFields.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFields.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFields.Icon = "";
			this.btnFields.Location = new System.Drawing.Point(656, 1);
			this.btnFields.Name = "btnFields";
			this.btnFields.Size = new System.Drawing.Size(75, 22);
			this.btnFields.TabIndex = 5;
			this.btnFields.Text = "Fields";
			this.btnFields.UseVisualStyleBackColor = false;
			this.btnFields.Click += new System.EventHandler(this.btnFields_Click);
			// 
			// AccessAssignmentControl
			// 
			this.Controls.Add(this.btnFields);
			this.Controls.Add(this.chkNotSet);
			this.Controls.Add(this.chkNoAccess);
			this.Controls.Add(this.chkReadWrite);
			this.Controls.Add(this.chkReadOnly);
			this.Controls.Add(this.lblPanel);
			this.Name = "AccessAssignmentControl";
			this.Size = new System.Drawing.Size(744, 25);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.AccessAssignmentControl_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Draws a one-pixel silver line along the bottom edge of the row.
		/// </summary>
		private void AccessAssignmentControl_Paint(object sender, PaintEventArgs e)
		{
			Pen MyPen = new Pen(Color.Silver,1);
			e.Graphics.DrawLine(MyPen,0,this.Height - 1,this.Width,this.Height - 1);
		}

		/// <summary>
		/// Acts only when the box becomes checked. Clearing the other boxes re-enters their
		/// handlers, which do nothing because those boxes are now unchecked. If the user unchecks
		/// the checked box directly, all four end up cleared and the level keeps its old value.
		/// </summary>
		private void chkReadOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.chkReadOnly.Checked)
			{
				this.chkReadWrite.Checked = false;
				this.chkNoAccess.Checked = false;
				this.chkNotSet.Checked = false;
				this.xSecurityLevel = 1;
				if (OnUpdateSecurity != null)
				{
					OnUpdateSecurity(this,new EventArgs());
				}
			}
		}

		private void chkReadWrite_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.chkReadWrite.Checked)
			{
				this.chkReadOnly.Checked = false;
				this.chkNoAccess.Checked = false;
				this.chkNotSet.Checked = false;
				this.xSecurityLevel = 2;
				if (OnUpdateSecurity != null)
				{
					OnUpdateSecurity(this,new EventArgs());
				}
			}
		}

		private void chkNoAccess_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.chkNoAccess.Checked)
			{
				this.chkReadOnly.Checked = false;
				this.chkReadWrite.Checked = false;
				this.chkNotSet.Checked = false;
				this.xSecurityLevel = 3;
				if (OnUpdateSecurity != null)
				{
					OnUpdateSecurity(this,new EventArgs());
				}
			}
		}

		private void chkNotSet_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.chkNotSet.Checked)
			{
				this.chkReadOnly.Checked = false;
				this.chkReadWrite.Checked = false;
				this.chkNoAccess.Checked = false;
				this.xSecurityLevel = 0;
				if (OnUpdateSecurity != null)
				{
					OnUpdateSecurity(this,new EventArgs());
				}
			}
		}

		/// <summary>
		/// The dialog is built before it is shown so its NumFields can be checked; with zero fields
		/// only a message appears. Once the modal dialog closes, a changed FieldExists is copied
		/// back, reported through OnUpdateField, and shown on the button: 0 gives "Fields", any
		/// other value gives "**Fields".
		/// </summary>
		private void btnFields_Click(object sender, System.EventArgs e)
		{
			FormFieldSecurityEdit frmFieldEdit = new FormFieldSecurityEdit(this.xPanelID,this.FacilityID,this.GroupID,lblPanel.Text);
			if(frmFieldEdit.NumFields > 0)
			{
				frmFieldEdit.StartPosition = FormStartPosition.CenterParent;
				frmFieldEdit.ShowDialog(this.ParentForm);
				if(frmFieldEdit.FieldExists != this.FieldExists)
				{
					this.FieldExists = frmFieldEdit.FieldExists;
					if (OnUpdateField != null)
					{
						OnUpdateField(this,new EventArgs());
					}
					if(this.FieldExists == 0)
					{
						this.btnFields.Text = "Fields";
					}
					else
					{
						this.btnFields.Text = "**Fields";
					}
				}

			}
			else
			{
				MessageBox.Show("The selected panel has no fields to edit.");
			}


		}
}
}
