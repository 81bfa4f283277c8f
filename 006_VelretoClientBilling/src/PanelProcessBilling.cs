using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Velreto.Client.Common;

//
// PanelProcessBilling
//
// First step of Process Billing: the payor and dates of a new billing run (or an open run to go
// on with). The run is built on the server, then PanelProcessBillingPost shows its edit and
// exception reports; Post and Finish come back here with Initialize().
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a billing run.
	/// </summary>
	public class PanelProcessBilling : CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private CustomComboBox cmbPayor;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBillDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcCycleStartDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcServiceEndDate;
		private VelretoButton btnNext;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGridView dgOpenBatches;
		private VelretoButton btnContinue;
		private VelretoButton btnDelete;
		private DataSet dsPayors;
		private DataSet dsBatches;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelProcessBilling()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize()
		{
			// Access levels above 2 hide the panel.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Process Billing", "", 0, true) > 2)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			int FacilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

			this.dsPayors = objBilling.GetBillingPayors(FacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.cmbPayor.DataSource = null;
			this.cmbPayor.DisplayMember = "InsuranceName";
			this.cmbPayor.ValueMember = "InsuranceID";
			this.cmbPayor.DataSource = this.dsPayors.Tables["BillingPayors"];
			this.cmbPayor.SelectedIndex = -1;

			// Start blank so IsValid reports each missing date until the user enters it.
			this.dtpcBillDate.Text = "";
			this.dtpcCycleStartDate.Text = "";
			this.dtpcServiceEndDate.Text = "";

			this.RefreshBatches();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Process Billing");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Runs that are built but not posted yet: one of them can be taken on to the post step
		/// or deleted.
		/// </summary>
		private void RefreshBatches()
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatches = objBilling.ProcessBillingSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataView dvBatches = new DataView(this.dsBatches.Tables["ProcessBilling"], "", "ProcessBillingID", DataViewRowState.CurrentRows);
			this.dgOpenBatches.DataSource = dvBatches;
			foreach (DataGridViewColumn col in this.dgOpenBatches.Columns)
			{
				col.Visible = col.Name == "ProcessBillingID" || col.Name == "InsuranceName" || col.Name == "BillingDate"
					|| col.Name == "CycleStartDate" || col.Name == "LastServiceDate" || col.Name == "ResidentName" || col.Name == "UserName";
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
			this.cmbPayor = new Velreto.Client.Common.CustomComboBox();
			this.dtpcBillDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcCycleStartDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcServiceEndDate = new Velreto.Client.Common.DateTimePickerCustom();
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
			this.label1.Text = "Payor:";
			// 
			// cmbPayor
			// 
			this.cmbPayor.AccessibleName = "Payor";
			this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPayor.Location = new System.Drawing.Point(150, 24);
			this.cmbPayor.Name = "cmbPayor";
			this.cmbPayor.Size = new System.Drawing.Size(220, 21);
			this.cmbPayor.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 62);
			this.label2.Name = "label2";
			this.label2.Text = "Billing Date:";
			// 
			// dtpcBillDate
			// 
			this.dtpcBillDate.AccessibleName = "Billing Date";
			this.dtpcBillDate.Location = new System.Drawing.Point(150, 58);
			this.dtpcBillDate.LowCalendar = 0;
			this.dtpcBillDate.MonthOnly = false;
			this.dtpcBillDate.Name = "dtpcBillDate";
			this.dtpcBillDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcBillDate.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 96);
			this.label3.Name = "label3";
			this.label3.Text = "Cycle Start Date:";
			// 
			// dtpcCycleStartDate
			// 
			this.dtpcCycleStartDate.AccessibleName = "Cycle Start Date";
			this.dtpcCycleStartDate.Location = new System.Drawing.Point(150, 92);
			this.dtpcCycleStartDate.LowCalendar = 0;
			this.dtpcCycleStartDate.MonthOnly = false;
			this.dtpcCycleStartDate.Name = "dtpcCycleStartDate";
			this.dtpcCycleStartDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcCycleStartDate.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 130);
			this.label4.Name = "label4";
			this.label4.Text = "Service End Date:";
			// 
			// dtpcServiceEndDate
			// 
			this.dtpcServiceEndDate.AccessibleName = "Service End Date";
			this.dtpcServiceEndDate.Location = new System.Drawing.Point(150, 126);
			this.dtpcServiceEndDate.LowCalendar = 0;
			this.dtpcServiceEndDate.MonthOnly = false;
			this.dtpcServiceEndDate.Name = "dtpcServiceEndDate";
			this.dtpcServiceEndDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcServiceEndDate.TabIndex = 4;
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
			this.groupBox1.Controls.Add(this.cmbPayor);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.dtpcBillDate);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.dtpcCycleStartDate);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.dtpcServiceEndDate);
			this.groupBox1.Controls.Add(this.btnNext);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 170);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "New Billing Run";
			// 
			// dgOpenBatches
			// 
			this.dgOpenBatches.AccessibleName = "Open Billing Runs";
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
			this.groupBox2.Text = "Billing Runs Not Posted";
			// 
			// PanelProcessBilling
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "PanelProcessBilling";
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

			if (this.cmbPayor.SelectedIndex < 0)
			{
				sError += "Payor required\r\n";
			}
			sError += this.CheckDate(this.dtpcBillDate, "Billing Date");
			string sCycle = this.CheckDate(this.dtpcCycleStartDate, "Cycle Start Date");
			string sEnd = this.CheckDate(this.dtpcServiceEndDate, "Service End Date");
			sError += sCycle + sEnd;
			if (sCycle.Length == 0 && sEnd.Length == 0
				&& DateTime.Compare(DateTime.Parse(this.dtpcCycleStartDate.Text), DateTime.Parse(this.dtpcServiceEndDate.Text)) > 0)
			{
				sError += "Cycle Start Date must not be after the Service End Date\r\n";
			}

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
				DateTime BillingDate = DateTime.Parse(this.dtpcBillDate.Text);
				DateTime CycleStartDate = DateTime.Parse(this.dtpcCycleStartDate.Text);
				DateTime ServiceEndDate = DateTime.Parse(this.dtpcServiceEndDate.Text);

				Cursor.Current = Cursors.WaitCursor;
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.Timeout = 300000;
				int ProcessBillingID = objBilling.ProcessBillingInsert(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
					(int)this.cmbPayor.SelectedValue, BillingDate, ServiceEndDate, CycleStartDate, 0,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				Cursor.Current = Cursors.Default;
				if (ProcessBillingID <= 0)
				{
					MessageBox.Show("Error Processing Billing");
					return;
				}

				// The run's charges are built on the server by a worker thread while the progress
				// form polls the run's status, the same way the post step does.
				StatusClass.Stopped = 0;
				Thread objV = new Thread(new ParameterizedThreadStart(StatusClass.ProcessBillingMain));
				objV.Start((object)new int[2] { ProcessBillingID, 0 });
				FormProcessBillingProgress frmStatus = new FormProcessBillingProgress(ProcessBillingID, 1);
				frmStatus.StartPosition = FormStartPosition.CenterParent;
				frmStatus.Show(this.ParentForm);
				while (StatusClass.Stopped == 0)
				{
					frmStatus.UpdateStatusSingle();
				}
				frmStatus.Close();
				int ReturnCode = StatusClass.ReturnStatus;
				objV.Abort();
				if (ReturnCode < 0)
				{
					MessageBox.Show("Error Processing Billing");
					return;
				}

				this.MoveToPost(ProcessBillingID, this.cmbPayor.Text, BillingDate, ServiceEndDate, CycleStartDate, "");
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			this.MoveToPost((int)drv["ProcessBillingID"], drv["InsuranceName"].ToString(), (DateTime)drv["BillingDate"],
				(DateTime)drv["LastServiceDate"], (DateTime)drv["CycleStartDate"], drv["ResidentName"].ToString());
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			if (MessageBox.Show("Delete billing run " + drv["ProcessBillingID"].ToString() + "?", "Process Billing",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.ProcessBillingDelete((int)drv["ProcessBillingID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.RefreshBatches();
			}
		}

		/// <summary>
		/// Hides this panel and shows the post step for the run, through the one-slot PanelList.
		/// </summary>
		private void MoveToPost(int ProcessBillingID, string InsuranceName, DateTime BillingDate, DateTime ServiceEndDate, DateTime CycleStartDate, string ResidentName)
		{
			PanelProcessBillingPost objPanelPost = new PanelProcessBillingPost();
			objPanelPost.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPanelPost);
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPanelPost);
			objPanelPost.Initialize(ProcessBillingID, InsuranceName, BillingDate, ServiceEndDate, CycleStartDate, ResidentName, this);
		}
	}
}
