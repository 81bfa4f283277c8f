using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelGroupAttendanceCharge
//
// First step of Group Attendance Charges: the dates and the number of charges counted by hand for a new
// batch (or an open batch to go on with). PanelGroupAttendanceChargeDetail then marks each resident's
// half or full charge; PanelGroupAttendanceChargePost checks the count and posts, Finish comes back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a group attendance charge batch.
	/// </summary>
	public class PanelGroupAttendanceCharge : CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtNumTrans;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcServiceDate;
		private System.Windows.Forms.TextBox txtNotes;
		private VelretoButton btnNext;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGridView dgOpenBatches;
		private VelretoButton btnContinue;
		private VelretoButton btnDelete;
		private DataSet dsBatches;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelGroupAttendanceCharge()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize()
		{
			// Access levels above 2 hide the panel.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Group Attendance Charge Entry", "", 0, true) > 2)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			this.txtNumTrans.Text = "";

			// Start blank so IsValid reports each missing date until the user enters it.
			this.dtpcBatchDate.Text = "";
			this.dtpcServiceDate.Text = "";
			this.txtNotes.Text = "";

			this.RefreshBatches();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Group Attendance Charge Entry");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Back from a later step that was cancelled: the batch stays selected among the open ones.
		/// </summary>
		public void Initialize(int BatchID)
		{
			this.Initialize();
			foreach (DataGridViewRow row in this.dgOpenBatches.Rows)
			{
				if ((int)row.Cells["ProcessGroupChargeID"].Value == BatchID)
				{
					this.dgOpenBatches.CurrentCell = row.Cells["ProcessGroupChargeID"];
				}
			}
		}

		/// <summary>
		/// Batches not posted yet: one of them can be taken on to the detail step or deleted.
		/// </summary>
		private void RefreshBatches()
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatches = objBilling.ProcessGroupChargeSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataView dvBatches = new DataView(this.dsBatches.Tables["ProcessGroupCharge"], "", "ProcessGroupChargeID", DataViewRowState.CurrentRows);
			this.dgOpenBatches.DataSource = dvBatches;
			foreach (DataGridViewColumn col in this.dgOpenBatches.Columns)
			{
				col.Visible = col.Name == "ProcessGroupChargeID" || col.Name == "BatchDate" || col.Name == "ServiceDate"
					|| col.Name == "NumTrans" || col.Name == "Notes" || col.Name == "UserName";
			}
			this.btnContinue.Enabled = dvBatches.Count > 0;
			this.btnDelete.Enabled = dvBatches.Count > 0;
		}

		/// <summary>
		/// This panel never reports unsaved edits.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtNumTrans = new System.Windows.Forms.TextBox();
			this.dtpcBatchDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcServiceDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dgOpenBatches = new System.Windows.Forms.DataGridView();
			this.btnContinue = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgOpenBatches)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 28);
			this.label1.Name = "label1";
			this.label1.Text = "Number of Charges:";
			// 
			// txtNumTrans
			// 
			this.txtNumTrans.AccessibleName = "Number of Charges";
			this.txtNumTrans.Location = new System.Drawing.Point(150, 24);
			this.txtNumTrans.Name = "txtNumTrans";
			this.txtNumTrans.Size = new System.Drawing.Size(60, 21);
			this.txtNumTrans.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 62);
			this.label2.Name = "label2";
			this.label2.Text = "Batch Date:";
			// 
			// dtpcBatchDate
			// 
			this.dtpcBatchDate.AccessibleName = "Batch Date";
			this.dtpcBatchDate.Location = new System.Drawing.Point(150, 58);
			this.dtpcBatchDate.LowCalendar = 0;
			this.dtpcBatchDate.MonthOnly = false;
			this.dtpcBatchDate.Name = "dtpcBatchDate";
			this.dtpcBatchDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcBatchDate.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 96);
			this.label3.Name = "label3";
			this.label3.Text = "Service Date:";
			// 
			// dtpcServiceDate
			// 
			this.dtpcServiceDate.AccessibleName = "Service Date";
			this.dtpcServiceDate.Location = new System.Drawing.Point(150, 92);
			this.dtpcServiceDate.LowCalendar = 0;
			this.dtpcServiceDate.MonthOnly = false;
			this.dtpcServiceDate.Name = "dtpcServiceDate";
			this.dtpcServiceDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcServiceDate.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 130);
			this.label4.Name = "label4";
			this.label4.Text = "Notes:";
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(150, 126);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(300, 21);
			this.txtNotes.TabIndex = 4;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(698, 130);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.ReadOnlyDisabled = true;
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 5;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtNumTrans);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.dtpcBatchDate);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.dtpcServiceDate);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtNotes);
			this.groupBox1.Controls.Add(this.btnNext);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 170);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "New Group Attendance Charge Batch";
			// 
			// dgOpenBatches
			// 
			this.dgOpenBatches.AccessibleName = "Open Group Attendance Charge Batches";
			this.dgOpenBatches.AllowUserToAddRows = false;
			this.dgOpenBatches.AllowUserToDeleteRows = false;
			this.dgOpenBatches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgOpenBatches.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgOpenBatches.Location = new System.Drawing.Point(12, 20);
			this.dgOpenBatches.MultiSelect = false;
			this.dgOpenBatches.Name = "dgOpenBatches";
			this.dgOpenBatches.ReadOnly = true;
			this.dgOpenBatches.RowHeadersVisible = false;
			this.dgOpenBatches.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgOpenBatches.Size = new System.Drawing.Size(674, 150);
			this.dgOpenBatches.TabIndex = 0;
			// 
			// btnContinue
			// 
			this.btnContinue.AccessibleName = "Continue Button";
			this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnContinue.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnContinue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnContinue.Location = new System.Drawing.Point(694, 20);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.ReadOnlyDisabled = true;
			this.btnContinue.Size = new System.Drawing.Size(80, 32);
			this.btnContinue.TabIndex = 1;
			this.btnContinue.Text = "Continue";
			this.btnContinue.UseVisualStyleBackColor = false;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleName = "Delete Button";
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Location = new System.Drawing.Point(694, 58);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.ReadOnlyDisabled = true;
			this.btnDelete.Size = new System.Drawing.Size(80, 32);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.dgOpenBatches);
			this.groupBox2.Controls.Add(this.btnContinue);
			this.groupBox2.Controls.Add(this.btnDelete);
			this.groupBox2.Location = new System.Drawing.Point(8, 186);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(784, 180);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Group Attendance Charge Batches Not Posted";
			// 
			// PanelGroupAttendanceCharge
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "PanelGroupAttendanceCharge";
			this.Size = new System.Drawing.Size(800, 376);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgOpenBatches)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private bool IsValid()
		{
			string sError = "";
			int NumTrans;

			if (!int.TryParse(this.txtNumTrans.Text, out NumTrans) || NumTrans <= 0)
			{
				sError += "Number of Charges required\r\n";
			}
			sError += this.CheckDate(this.dtpcBatchDate, "Batch Date");
			sError += this.CheckDate(this.dtpcServiceDate, "Service Date");

			if (sError.Length > 0)
			{
				MessageBox.Show(sError);
				return false;
			}
			return true;
		}

		private string CheckDate(Velreto.Client.Common.DateTimePickerCustom dtpc, string Name)
		{
			if (dtpc.Text.Length == 0)
			{
				return Name + " required\r\n";
			}
			try
			{
				DateTime.Parse(dtpc.Text);
			}
			catch
			{
				return "Invalid " + Name + "\r\n";
			}
			return "";
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (IsValid() == true)
			{
				Cursor.Current = Cursors.WaitCursor;
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				int BatchID = objBilling.ProcessGroupChargeUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
					int.Parse(this.txtNumTrans.Text), DateTime.Parse(this.dtpcBatchDate.Text),
					DateTime.Parse(this.dtpcServiceDate.Text), this.txtNotes.Text,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				Cursor.Current = Cursors.Default;
				if (BatchID <= 0)
				{
					MessageBox.Show("Error Saving Batch");
					return;
				}
				this.MoveToDetail(BatchID);
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			this.MoveToDetail((int)((DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem)["ProcessGroupChargeID"]);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			if (MessageBox.Show("Delete group attendance charge batch " + drv["ProcessGroupChargeID"].ToString() + "?", "Group Attendance Charge Batch",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.ProcessGroupChargeDelete((int)drv["ProcessGroupChargeID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.RefreshBatches();
			}
		}

		/// <summary>
		/// Hides this panel and shows the batch's charges, through the one-slot PanelList.
		/// </summary>
		private void MoveToDetail(int BatchID)
		{
			PanelGroupAttendanceChargeDetail objDetail = new PanelGroupAttendanceChargeDetail();
			objDetail.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objDetail);
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objDetail);
			objDetail.Initialize(BatchID, this);
		}
	}
}
