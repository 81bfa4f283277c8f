using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelGenerateClaim
//
// First step of Claim Generation: the claim form and date of a new claim batch (or an open batch
// to go on with). The batch's claims are built on the server, then PanelGenerateClaimPost shows
// its edit and exception reports; Post and Finish come back here with Initialize().
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a claim batch.
	/// </summary>
	public class PanelGenerateClaim : CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private CustomComboBox cmbClaimForm;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.CheckBox chkRegenerate;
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

		public PanelGenerateClaim()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize()
		{
			// Access levels above 2 hide the panel.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claim Generation", "", 0, true) > 2)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			// The claim forms come from the cached insurance support lists.
			DataTable dtClaimForms = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["xClaimForm"];
			this.cmbClaimForm.DataSource = null;
			this.cmbClaimForm.DisplayMember = "Description";
			this.cmbClaimForm.ValueMember = "xClaimFormID";
			this.cmbClaimForm.DataSource = new DataView(dtClaimForms, "", "Description", DataViewRowState.CurrentRows);
			this.cmbClaimForm.SelectedIndex = -1;

			// Starts blank so IsValid reports a missing date until the user enters it.
			this.dtpcBatchDate.Text = "";
			this.txtNotes.Text = "";
			this.chkRegenerate.Checked = false;

			this.RefreshBatches();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Claim Generation");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Batches that are built but not posted yet: one of them can be taken on to the post step
		/// or deleted.
		/// </summary>
		private void RefreshBatches()
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatches = objBilling.ProcessGenerateClaimSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataView dvBatches = new DataView(this.dsBatches.Tables["ProcessGenerateClaim"], "", "ProcessGenerateClaimID", DataViewRowState.CurrentRows);
			this.dgOpenBatches.DataSource = dvBatches;
			foreach (DataGridViewColumn col in this.dgOpenBatches.Columns)
			{
				col.Visible = col.Name == "ProcessGenerateClaimID" || col.Name == "ClaimFormName" || col.Name == "BatchDate"
					|| col.Name == "Notes" || col.Name == "UserName";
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
			this.cmbClaimForm = new Velreto.Client.Common.CustomComboBox();
			this.dtpcBatchDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.chkRegenerate = new System.Windows.Forms.CheckBox();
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
			this.label1.Text = "Claim Form:";
			// 
			// cmbClaimForm
			// 
			this.cmbClaimForm.AccessibleName = "Claim Form";
			this.cmbClaimForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClaimForm.Location = new System.Drawing.Point(150, 24);
			this.cmbClaimForm.Name = "cmbClaimForm";
			this.cmbClaimForm.Size = new System.Drawing.Size(220, 21);
			this.cmbClaimForm.TabIndex = 1;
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
			this.label3.Text = "Notes:";
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(150, 92);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(300, 21);
			this.txtNotes.TabIndex = 3;
			// 
			// chkRegenerate
			// 
			this.chkRegenerate.AccessibleName = "Regenerate";
			this.chkRegenerate.AutoSize = true;
			this.chkRegenerate.Location = new System.Drawing.Point(150, 126);
			this.chkRegenerate.Name = "chkRegenerate";
			this.chkRegenerate.TabIndex = 4;
			this.chkRegenerate.Text = "Regenerate claims already generated";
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
			this.groupBox1.Controls.Add(this.cmbClaimForm);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.dtpcBatchDate);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtNotes);
			this.groupBox1.Controls.Add(this.chkRegenerate);
			this.groupBox1.Controls.Add(this.btnNext);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 170);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "New Claim Batch";
			// 
			// dgOpenBatches
			// 
			this.dgOpenBatches.AccessibleName = "Open Claim Batches";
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
			this.groupBox2.Text = "Claim Batches Not Posted";
			// 
			// PanelGenerateClaim
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "PanelGenerateClaim";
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

			if (this.cmbClaimForm.SelectedIndex < 0)
			{
				sError += "Claim Form required\r\n";
			}
			if (this.dtpcBatchDate.Text.Length == 0)
			{
				sError += "Batch Date required\r\n";
			}
			else
			{
				try
				{
					DateTime.Parse(this.dtpcBatchDate.Text);
				}
				catch
				{
					sError += "Invalid Batch Date\r\n";
				}
			}

			if (sError.Length > 0)
			{
				MessageBox.Show(sError);
				return false;
			}
			return true;
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (IsValid() == true)
			{
				int RegenFlag = this.chkRegenerate.Checked ? 1 : 0;
				Cursor.Current = Cursors.WaitCursor;
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.Timeout = 900000;
				int ProcessGenerateClaimID = objBilling.ProcessGenerateClaimUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
					(int)this.cmbClaimForm.SelectedValue, DateTime.Parse(this.dtpcBatchDate.Text), this.txtNotes.Text,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				if (ProcessGenerateClaimID <= 0
					|| objBilling.ProcessGenerateClaimDetailBuild(ProcessGenerateClaimID, RegenFlag,
						((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
						((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show("Error Generating Claims");
					return;
				}
				Cursor.Current = Cursors.Default;
				this.MoveToPost(ProcessGenerateClaimID, RegenFlag);
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			this.MoveToPost((int)drv["ProcessGenerateClaimID"], drv["RegenFlag"] == DBNull.Value ? 0 : Convert.ToInt32(drv["RegenFlag"]));
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			if (MessageBox.Show("Delete claim batch " + drv["ProcessGenerateClaimID"].ToString() + "?", "Claim Generation",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.ProcessGenerateClaimDelete((int)drv["ProcessGenerateClaimID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.RefreshBatches();
			}
		}

		/// <summary>
		/// Hides this panel and shows the post step for the batch, through the one-slot PanelList.
		/// </summary>
		private void MoveToPost(int ProcessGenerateClaimID, int RegenFlag)
		{
			PanelGenerateClaimPost objPanelPost = new PanelGenerateClaimPost();
			objPanelPost.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPanelPost);
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPanelPost);
			objPanelPost.Initialize(ProcessGenerateClaimID, RegenFlag, this);
		}
	}
}
