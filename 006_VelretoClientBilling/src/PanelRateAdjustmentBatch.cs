using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelRateAdjustmentBatch
//
// First step of Retro Rate Changes: the payor, the dates and the new rate of a rate change batch (or an
// open batch to go on with). The server builds the changed charges; PanelRateAdjustmentPost shows and posts
// them, PanelRateAdjustmentFinish comes back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a retro rate change batch.
	/// </summary>
	public class PanelRateAdjustmentBatch : CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private CustomComboBox cmbPayor;
		private Velreto.Client.Common.DateTimePickerCustom dtpcTransDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtAmount;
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

		public PanelRateAdjustmentBatch()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize()
		{
			// Access levels above 2 hide the panel.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Rate Adjustment", "", 0, true) > 2)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			DataSet dsPayors = new Velreto.Server.Billing().GetBillingPayors(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.cmbPayor.DataSource = null;
			this.cmbPayor.DisplayMember = "InsuranceName";
			this.cmbPayor.ValueMember = "InsuranceID";
			this.cmbPayor.DataSource = dsPayors.Tables["BillingPayors"];
			this.cmbPayor.SelectedIndex = -1;

			// Start blank so IsValid reports each missing date until the user enters it.
			this.dtpcTransDate.Text = "";
			this.dtpcBeginDate.Text = "";
			this.dtpcEndDate.Text = "";
			this.txtAmount.Text = "";
			this.txtNotes.Text = "";

			this.RefreshBatches();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Rate Adjustment");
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
				if ((int)row.Cells["RateAdjustmentBatchID"].Value == BatchID)
				{
					this.dgOpenBatches.CurrentCell = row.Cells["RateAdjustmentBatchID"];
				}
			}
		}

		/// <summary>
		/// Batches not posted yet: one of them can be taken on to the post step or deleted.
		/// </summary>
		private void RefreshBatches()
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatches = objBilling.GetRateAdjustmentBatch(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataView dvBatches = new DataView(this.dsBatches.Tables["RateAdjustmentBatch"], "", "RateAdjustmentBatchID", DataViewRowState.CurrentRows);
			this.dgOpenBatches.DataSource = dvBatches;
			foreach (DataGridViewColumn col in this.dgOpenBatches.Columns)
			{
				col.Visible = col.Name == "RateAdjustmentBatchID" || col.Name == "InsuranceName" || col.Name == "TransDate"
					|| col.Name == "BeginDate" || col.Name == "EndDate" || col.Name == "Amount" || col.Name == "Notes" || col.Name == "UserName";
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
			this.dtpcTransDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.label5 = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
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
			this.label2.Text = "Transaction Date:";
			// 
			// dtpcTransDate
			// 
			this.dtpcTransDate.AccessibleName = "Transaction Date";
			this.dtpcTransDate.Location = new System.Drawing.Point(150, 58);
			this.dtpcTransDate.LowCalendar = 0;
			this.dtpcTransDate.MonthOnly = false;
			this.dtpcTransDate.Name = "dtpcTransDate";
			this.dtpcTransDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcTransDate.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 96);
			this.label3.Name = "label3";
			this.label3.Text = "Begin Date:";
			// 
			// dtpcBeginDate
			// 
			this.dtpcBeginDate.AccessibleName = "Begin Date";
			this.dtpcBeginDate.Location = new System.Drawing.Point(150, 92);
			this.dtpcBeginDate.LowCalendar = 0;
			this.dtpcBeginDate.MonthOnly = false;
			this.dtpcBeginDate.Name = "dtpcBeginDate";
			this.dtpcBeginDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcBeginDate.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 130);
			this.label4.Name = "label4";
			this.label4.Text = "End Date:";
			// 
			// dtpcEndDate
			// 
			this.dtpcEndDate.AccessibleName = "End Date";
			this.dtpcEndDate.Location = new System.Drawing.Point(150, 126);
			this.dtpcEndDate.LowCalendar = 0;
			this.dtpcEndDate.MonthOnly = false;
			this.dtpcEndDate.Name = "dtpcEndDate";
			this.dtpcEndDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcEndDate.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(24, 164);
			this.label5.Name = "label5";
			this.label5.Text = "Rate / Notes:";
			// 
			// txtAmount
			// 
			this.txtAmount.AccessibleName = "Rate";
			this.txtAmount.Location = new System.Drawing.Point(150, 160);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 21);
			this.txtAmount.TabIndex = 5;
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(240, 160);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(300, 21);
			this.txtNotes.TabIndex = 6;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(698, 156);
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
			this.groupBox1.Controls.Add(this.dtpcTransDate);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.dtpcBeginDate);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.dtpcEndDate);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtAmount);
			this.groupBox1.Controls.Add(this.txtNotes);
			this.groupBox1.Controls.Add(this.btnNext);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 196);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "New Retro Rate Change";
			// 
			// dgOpenBatches
			// 
			this.dgOpenBatches.AccessibleName = "Open Rate Change Batches";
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
			this.groupBox2.Location = new System.Drawing.Point(8, 212);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(784, 180);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Rate Change Batches Not Posted";
			// 
			// PanelRateAdjustmentBatch
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "PanelRateAdjustmentBatch";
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
			sError += this.CheckDate(this.dtpcTransDate, "Transaction Date");
			string sBegin = this.CheckDate(this.dtpcBeginDate, "Begin Date");
			string sEnd = this.CheckDate(this.dtpcEndDate, "End Date");
			sError += sBegin + sEnd;
			if (sBegin.Length == 0 && sEnd.Length == 0
				&& DateTime.Compare(DateTime.Parse(this.dtpcBeginDate.Text), DateTime.Parse(this.dtpcEndDate.Text)) > 0)
			{
				sError += "Begin Date must not be after the End Date\r\n";
			}
			decimal Amount;
			if (!decimal.TryParse(this.txtAmount.Text.Replace("$", ""), out Amount))
			{
				sError += "Rate required\r\n";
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
				Cursor.Current = Cursors.WaitCursor;
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.Timeout = 900000;
				int BatchID = objBilling.RateAdjustmentBatchUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
					(int)this.cmbPayor.SelectedValue, DateTime.Parse(this.dtpcTransDate.Text),
					DateTime.Parse(this.dtpcBeginDate.Text), DateTime.Parse(this.dtpcEndDate.Text),
					decimal.Parse(this.txtAmount.Text.Replace("$", "")), this.txtNotes.Text,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// The rate change's charges are built on the server before the post step shows them.
				if (BatchID > 0)
				{
					objBilling.RateAdjustmentBuildDetail(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				}
				Cursor.Current = Cursors.Default;
				if (BatchID <= 0)
				{
					MessageBox.Show("Error Saving Batch");
					return;
				}
				this.MoveToPost(BatchID);
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			this.MoveToPost((int)((DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem)["RateAdjustmentBatchID"]);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			if (MessageBox.Show("Delete rate change batch " + drv["RateAdjustmentBatchID"].ToString() + "?", "Rate Adjustment",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.RateAdjustmentBatchDelete((int)drv["RateAdjustmentBatchID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.RefreshBatches();
			}
		}

		/// <summary>
		/// Hides this panel and shows the batch's post step, through the one-slot PanelList.
		/// </summary>
		private void MoveToPost(int BatchID)
		{
			PanelRateAdjustmentPost objDetail = new PanelRateAdjustmentPost();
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
