/*
 * A dialog that adds or edits a group or service row in the "Service" table of a DataSet supplied
 * by the caller. The constructor reads the action and the node to choose group or service mode,
 * fill or lock the controls, and pick the accumulator type to show. On Save, IsValid checks the
 * required fields and looks for duplicate names among siblings. btnUpdate_Click then adds a new
 * row or updates the existing one and closes the form. The dialog's changes go only to the
 * caller's DataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for FormServiceEdit.
	/// </summary>
	public class FormServiceEdit : System.Windows.Forms.Form
	{

		private VelretoButton btnCancel;
		private GroupBox grpService;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// The caller's DataSet. Rows are added to or changed in its "Service" table directly.
		/// </summary>
		private System.Data.DataSet		ds;
		/// <summary>
		/// In Add mode this is the parent node that the new row goes under. In any other mode it is
		/// the node being edited, looked up by its ServiceID.
		/// </summary>
		private NodeService	mNodeCurrent;
		/// <summary>
		/// Only the exact string "Add" selects the add path. Any other value is handled as an edit.
		/// </summary>
		private string								action;
		private VelretoButton btnUpdate;
		private TextBox txtShortDesc;
		private TextBox txtName;
		private Label lblShortDesc;
		private Label lblName;
		private Label lblAccumulator;
		private CustomComboBox cmbAccumulator;
		private CheckBox chkTherapyService;
		private CheckBox chkExcludeAccum;
		private CheckBox chkGroupTherapy;
		private Label lblService;
		/// <summary>
		/// Assigned as-is as the ServiceID of a row created in Add mode.
		/// </summary>
		private int							NextServiceID;

		public FormServiceEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public FormServiceEdit(ref DataSet ds, NodeService pCurrentNode, string action, int NextServiceID )
		{
			InitializeComponent();


			// The accumulator choices are built locally with ids 0 to 6. Index 0 ("None") is the
			// fallback whenever a lookup fails.
			DataTable dt = new DataTable("Accumulator");
			dt.Columns.Add("xAccumulatorID", typeof(int));
			dt.Columns.Add("Description", typeof(string));

			dt.Rows.Add(new object[] { 0, "None" });
			dt.Rows.Add(new object[] { 1, "Physical Therapy" });
			dt.Rows.Add(new object[] { 2, "Occupational Therapy" });
			dt.Rows.Add(new object[] { 3, "Speech Therapy" });
			dt.Rows.Add(new object[] { 4, "Respiratory Therapy" });
			dt.Rows.Add(new object[] { 5, "Psychological Therapy" });
			dt.Rows.Add(new object[] { 6, "Recreational Therapy" });

			cmbAccumulator.DataSource = dt;
			cmbAccumulator.DisplayMember = "Description";
			cmbAccumulator.ValueMember = "xAccumulatorID";

			this.ds					= ds;
			this.NextServiceID		= NextServiceID;
			mNodeCurrent			= pCurrentNode;
			this.action				= action;

			if(action=="Add")
			{
				// Adding under a node with xServiceID 0 and ParentID 1 creates a group. The
				// therapy checkboxes are hidden, and the accumulator combo stays editable so the
				// group can get a type.
				if (mNodeCurrent.xServiceID==0 && mNodeCurrent.ParentID==1)
				{
					this.Text = "Add Group";
					lblService.Text = "Group";

					chkGroupTherapy.Visible = false;
					chkTherapyService.Visible = false;
					chkExcludeAccum.Visible = false;
				}
				else
				{
					this.Text = "Add Service";
					lblService.Text = "Service";

					// For a new service, the combo shows the parent node's accumulator and is
					// locked. A failed SelectedValue assignment falls back to "None".
					try
					{
						cmbAccumulator.SelectedValue = mNodeCurrent.xAccumulatorID;
					}
					catch
					{
						cmbAccumulator.SelectedIndex = 0;
					}
					cmbAccumulator.Enabled = false;
				}
			}
			else
			{ 
				txtName.Text = mNodeCurrent.Text;
				txtShortDesc.Text = mNodeCurrent.ShortDesc;

				chkGroupTherapy.Checked = mNodeCurrent.IsGroupTherapy;
				chkTherapyService.Checked = mNodeCurrent.IsTherapyService;
				chkExcludeAccum.Checked = mNodeCurrent.ExcludeAccumulator;

				// A group shows and may change its own accumulator type.
				if (mNodeCurrent.xServiceID == 0)
				{
					cmbAccumulator.SelectedValue = mNodeCurrent.xAccumulatorID;
				}
				else
				{
					// A service shows its parent row's AccumulatorType. If no parent row is found,
					// drService[0] throws, and the catch selects "None".
					DataRow[] drService = ds.Tables["Service"].Select("ServiceID = " + mNodeCurrent.ParentID.ToString(), "", DataViewRowState.CurrentRows);
					
					try
					{
						cmbAccumulator.SelectedValue = Convert.ToInt32(drService[0]["AccumulatorType"]);
					}
					catch
					{
						cmbAccumulator.SelectedIndex = 0;
					}
					cmbAccumulator.Enabled = false;
				}

				if (mNodeCurrent.xServiceID == 0)
				{
					this.Text = "Edit Group";
					lblService.Text = "Group";

					chkGroupTherapy.Visible = false;
					chkTherapyService.Visible = false;
					chkExcludeAccum.Visible = false;
				}
				else
				{
					this.Text = "Edit Service";
					lblService.Text = "Service";
				}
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

		#region Windows Form Designer generated code
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceEdit));
			this.grpService = new System.Windows.Forms.GroupBox();
			this.lblService = new System.Windows.Forms.Label();
			this.chkGroupTherapy = new System.Windows.Forms.CheckBox();
			this.chkExcludeAccum = new System.Windows.Forms.CheckBox();
			this.chkTherapyService = new System.Windows.Forms.CheckBox();
			this.cmbAccumulator = new Velreto.Client.Common.CustomComboBox();
			this.txtShortDesc = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblAccumulator = new System.Windows.Forms.Label();
			this.lblShortDesc = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.btnUpdate = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpService.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpService
			// 
			this.grpService.BackColor = System.Drawing.SystemColors.Window;
			this.grpService.Controls.Add(this.lblService);
			this.grpService.Controls.Add(this.chkGroupTherapy);
			this.grpService.Controls.Add(this.chkExcludeAccum);
			this.grpService.Controls.Add(this.chkTherapyService);
			this.grpService.Controls.Add(this.cmbAccumulator);
			this.grpService.Controls.Add(this.txtShortDesc);
			this.grpService.Controls.Add(this.txtName);
			this.grpService.Controls.Add(this.lblAccumulator);
			this.grpService.Controls.Add(this.lblShortDesc);
			this.grpService.Controls.Add(this.lblName);
			this.grpService.Location = new System.Drawing.Point(17, 1);
			this.grpService.Name = "grpService";
			this.grpService.Size = new System.Drawing.Size(363, 282);
			this.grpService.TabIndex = 0;
			this.grpService.TabStop = false;
			this.grpService.Enter += new System.EventHandler(this.grpService_Enter);
			// 
			// lblService
			// 
			this.lblService.AutoSize = true;
			this.lblService.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblService.Location = new System.Drawing.Point(17, 16);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(43, 16);
			this.lblService.TabIndex = 9;
			this.lblService.Text = "value";
			// 
			// chkGroupTherapy
			// 
			this.chkGroupTherapy.Location = new System.Drawing.Point(45, 195);
			this.chkGroupTherapy.Name = "chkGroupTherapy";
			this.chkGroupTherapy.Size = new System.Drawing.Size(144, 18);
			this.chkGroupTherapy.TabIndex = 3;
			this.chkGroupTherapy.Text = "Group Therapy";
			// 
			// chkExcludeAccum
			// 
			this.chkExcludeAccum.Location = new System.Drawing.Point(45, 246);
			this.chkExcludeAccum.Name = "chkExcludeAccum";
			this.chkExcludeAccum.Size = new System.Drawing.Size(251, 24);
			this.chkExcludeAccum.TabIndex = 5;
			this.chkExcludeAccum.Text = "Exclude from Accumulator";
			// 
			// chkTherapyService
			// 
			this.chkTherapyService.Location = new System.Drawing.Point(45, 222);
			this.chkTherapyService.Name = "chkTherapyService";
			this.chkTherapyService.Size = new System.Drawing.Size(144, 18);
			this.chkTherapyService.TabIndex = 4;
			this.chkTherapyService.Text = "Therapy Service";
			// 
			// cmbAccumulator
			// 
			this.cmbAccumulator.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAccumulator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAccumulator.Location = new System.Drawing.Point(45, 160);
			this.cmbAccumulator.Name = "cmbAccumulator";
			this.cmbAccumulator.Size = new System.Drawing.Size(239, 21);
			this.cmbAccumulator.TabIndex = 2;
			// 
			// txtShortDesc
			// 
			this.txtShortDesc.Location = new System.Drawing.Point(45, 112);
			this.txtShortDesc.MaxLength = 15;
			this.txtShortDesc.Name = "txtShortDesc";
			this.txtShortDesc.Size = new System.Drawing.Size(239, 20);
			this.txtShortDesc.TabIndex = 1;
			this.txtShortDesc.Enter += new System.EventHandler(this.txtShortDesc_OnEnter);
			this.txtShortDesc.Leave += new System.EventHandler(this.txt_Leave);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(45, 65);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(239, 20);
			this.txtName.TabIndex = 0;
			this.txtName.Leave += new System.EventHandler(this.txt_Leave);
			// 
			// lblAccumulator
			// 
			this.lblAccumulator.AutoSize = true;
			this.lblAccumulator.Location = new System.Drawing.Point(42, 143);
			this.lblAccumulator.Name = "lblAccumulator";
			this.lblAccumulator.Size = new System.Drawing.Size(102, 13);
			this.lblAccumulator.TabIndex = 8;
			this.lblAccumulator.Text = "Service Group Type";
			// 
			// lblShortDesc
			// 
			this.lblShortDesc.AutoSize = true;
			this.lblShortDesc.Location = new System.Drawing.Point(42, 95);
			this.lblShortDesc.Name = "lblShortDesc";
			this.lblShortDesc.Size = new System.Drawing.Size(88, 13);
			this.lblShortDesc.TabIndex = 7;
			this.lblShortDesc.Text = "Short Description";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(42, 48);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 6;
			this.lblName.Text = "Name";
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUpdate.Icon = "save_24";
			this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUpdate.Location = new System.Drawing.Point(214, 289);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnUpdate.ReadOnlyDisabled = false;
			this.btnUpdate.Size = new System.Drawing.Size(80, 32);
			this.btnUpdate.TabIndex = 1;
			this.btnUpdate.Text = "Save";
			this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(300, 289);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FormServiceEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(396, 333);
			this.ControlBox = false;
			this.Controls.Add(this.grpService);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnUpdate);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormServiceEdit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Edit Service";
			this.grpService.ResumeLayout(false);
			this.grpService.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnCancel_Click (object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Collects every failure into one message and shows it once. The name check is
		/// case-insensitive and uses the untrimmed text, so "Lab" and "lab " are different names. A
		/// message is added for each matching row.
		/// </summary>
		private bool IsValid()
		{
			bool blnValidated = true;
			string strMsg = "";
			
			if (txtName.Text.Trim().Length == 0)
			{
				blnValidated = false;
				strMsg += "Name Required\n";
			}
			if (txtShortDesc.Text.Trim().Length == 0)
			{
				blnValidated = false;
				strMsg += "Description Required\n";
			}
			if(action=="Add")
			{
				foreach(DataRow dr in ds.Tables["Service"].Rows) 
				{
					// In Add mode, siblings are existing rows whose ParentID equals the parent
					// node's ServiceID.
					if (((int)dr["ParentID"] == this.mNodeCurrent.ServiceID) && ( String.Compare(txtName.Text, dr["Name"].ToString(), true) == 0))
					{
						blnValidated = false;
						strMsg += "You can not enter a duplicate service or group\n";
					}
				}
			}
			else
			{
				// Rows.Find needs a primary key on ServiceID. The edited row's ParentID defines
				// its siblings, and the row itself is skipped by its ServiceID.
				DataRow dRow = ds.Tables["Service"].Rows.Find(new object[] { mNodeCurrent.ServiceID}); 

				foreach(DataRow dr in ds.Tables["Service"].Rows) 
				{
					if(((int)dr["ParentID"] == (int)dRow["ParentID"] ) && ( String.Compare(txtName.Text, dr["Name"].ToString(), true) == 0) && (((int)dRow["ServiceID"]  != (int)dr["ServiceID"])))
					{
						blnValidated = false;
						strMsg += "You can not enter a duplicate service or group\n";
					}

				}
				
			}

			if(!blnValidated)
			{
				MessageBox.Show(strMsg, "Error: Service Code");
			}
			return blnValidated;
		}
		/// <summary>
		/// Nothing is written unless IsValid passes. The form closes only after a successful save.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				DataRow dr;

				// If it is a new record --> Add
				if (action=="Add")
				{
					dr = ds.Tables["Service"].NewRow();
					dr["ServiceID"] = this.NextServiceID;
					dr["ParentID"] = mNodeCurrent.ServiceID;
					dr["Name"] = txtName.Text;
					dr["ShortDesc"] = txtShortDesc.Text;
					dr["RecordStatus"] = 0;

					// Example: a parent with xServiceID 0 and ParentID 1 gives a new row with
					// xServiceID 0 (a group) and AccumulatorType taken from the combo. A parent
					// with any other xServiceID gives xServiceID 1 and AccumulatorType 0.
					if (this.mNodeCurrent.xServiceID == 0)
					{
						dr["AccumulatorType"] = cmbAccumulator.SelectedValue;
					}
					else
					{
						dr["AccumulatorType"] = 0;
					}
					
					if (this.mNodeCurrent.xServiceID == 0 && this.mNodeCurrent.ParentID == 1)
					{
						// add group
						dr["xServiceID"] = 0;
					}
					else
					{
						// add service
						dr["xServiceID"] = 1;
					}

					// Convert.ToInt16 stores a checked box as 1 and an unchecked box as 0.
					dr["IsGroupTherapy"] = Convert.ToInt16(chkGroupTherapy.Checked);
					dr["TherapyService"] = Convert.ToInt16(chkTherapyService.Checked);
					dr["ExcludeAccumulator"] = Convert.ToInt16(chkExcludeAccum.Checked);
					ds.Tables["Service"].Rows.Add(dr);
				}
				else
				{  // If not a new record --> Edit
					// AccumulatorType is overwritten with the combo value even when the combo was
					// locked to the parent's type.
					dr = ds.Tables["Service"].Rows.Find(new object[] { mNodeCurrent.ServiceID}); 
					dr["Name"] = txtName.Text;
					dr["ShortDesc"] = txtShortDesc.Text;
					dr["AccumulatorType"] = cmbAccumulator.SelectedValue;
					dr["IsGroupTherapy"] = Convert.ToInt16(chkGroupTherapy.Checked);
					dr["TherapyService"] = Convert.ToInt16(chkTherapyService.Checked);
					dr["ExcludeAccumulator"] = Convert.ToInt16(chkExcludeAccum.Checked);
				}
				this.Close();
			}
		}


		/// <summary>
		/// Moves the caret to position 0 when focus leaves, so a long entry shows its beginning.
		/// </summary>
		private void txt_Leave(object sender, System.EventArgs e)
		{
			//set text to first character
			((TextBox)sender).SelectionStart=0;
			((TextBox)sender).ScrollToCaret();
		}

		protected void txtShortDesc_OnEnter(object sender, EventArgs e)
		{
			// This removes the selected text after the TAB key exits it
			txtShortDesc.SelectionLength = 0;
		}

		private void grpService_Enter(object sender, EventArgs e)
		{

		}
	}
}
