using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelBatchStart
//
// First step shared by the batch screens (process billing, claim generation, claim resubmissions, claim
// omissions, Medicaid voids, group attendance charges, retro rate changes): the fields of a new batch above the batches not posted yet.
// Next saves a new batch, Continue takes an open one on, Delete removes it; either way the panel gives
// way to the batch's next step. Each screen adds its own fields and names its table, proxy calls,
// captions and next step.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Base panel for starting a billing batch.
	/// </summary>
	public abstract class PanelBatchStart : CustomUserControl
	{
		protected System.Windows.Forms.GroupBox groupBox1;
		protected VelretoButton btnNext;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected System.Windows.Forms.DataGridView dgOpenBatches;
		protected VelretoButton btnContinue;
		protected VelretoButton btnDelete;
		protected DataSet dsBatches;
		/// <summary>
		/// "Delete ... batch " and the box's caption, asked before a batch is deleted.
		/// </summary>
		protected string DeletePrompt;
		protected string DeleteCaption;
		/// <summary>
		/// Shown when SaveBatch returns no batch.
		/// </summary>
		protected string SaveError = "Error Saving Batch";
		private string SecurityName;
		private string TableName;
		private string[] BatchColumns;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <param name="SecurityName">the screen's name for CheckAccess and SetPanelSecurity</param>
		/// <param name="TableName">the table of open batches; its key column is TableName + "ID"</param>
		/// <param name="BatchColumns">the columns of the open batches shown besides the key</param>
		protected PanelBatchStart(string SecurityName, string TableName, params string[] BatchColumns)
		{
			this.SecurityName = SecurityName;
			this.TableName = TableName;
			this.BatchColumns = BatchColumns;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected string IDColumn
		{
			get { return this.TableName + "ID"; }
		}

		/// <summary>
		/// Fills the screen's lists and blanks its fields for a new batch.
		/// </summary>
		protected abstract void ClearFields();

		/// <summary>
		/// The errors in the fields, one a line; empty when the batch can be saved.
		/// </summary>
		protected abstract string CheckFields();

		/// <summary>
		/// Saves the fields as a new batch and returns its id (0 or less when it failed).
		/// </summary>
		protected abstract int SaveBatch(Velreto.Server.Billing objBilling);

		protected abstract DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key);

		protected abstract void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key);

		/// <summary>
		/// The batch's next step, not yet initialized.
		/// </summary>
		protected abstract Control CreateNextStep();

		/// <summary>
		/// Batch is the open batch's row taken on with Continue, null for a batch just saved.
		/// </summary>
		protected abstract void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch);

		public void Initialize()
		{
			// Access levels above 2 hide the panel.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(this.SecurityName, "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			// Start blank so IsValid reports each missing field until the user enters it.
			this.ClearFields();

			this.RefreshBatches();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, this.SecurityName);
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
				if ((int)row.Cells[this.IDColumn].Value == BatchID)
				{
					this.dgOpenBatches.CurrentCell = row.Cells[this.IDColumn];
				}
			}
		}

		/// <summary>
		/// Batches not posted yet: one of them can be taken on to the next step or deleted.
		/// </summary>
		private void RefreshBatches()
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatches = this.SelectBatches(objBilling, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataView dvBatches = new DataView(this.dsBatches.Tables[this.TableName], "", this.IDColumn, DataViewRowState.CurrentRows);
			this.dgOpenBatches.DataSource = dvBatches;
			foreach (DataGridViewColumn col in this.dgOpenBatches.Columns)
			{
				col.Visible = col.Name == this.IDColumn || Array.IndexOf(this.BatchColumns, col.Name) >= 0;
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
			this.groupBox1.Controls.Add(this.btnNext);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 196);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// dgOpenBatches
			// 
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
			// 
			// PanelBatchStart
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "PanelBatchStart";
			this.Size = new System.Drawing.Size(800, 376);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgOpenBatches)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Four rows of fields instead of five: Next and the open batches move up a row.
		/// </summary>
		protected void UseFourRows()
		{
			this.btnNext.Location = new System.Drawing.Point(698, 130);
			this.groupBox1.Size = new System.Drawing.Size(784, 170);
			this.groupBox2.Location = new System.Drawing.Point(8, 186);
		}

		/// <summary>
		/// The caption of a row of fields (rows count from 0, 34 pixels apart).
		/// </summary>
		protected System.Windows.Forms.Label AddLabel(string Text, int Row)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.AutoSize = true;
			label.Location = new System.Drawing.Point(24, 28 + 34 * Row);
			label.Name = "label" + (Row + 1).ToString();
			label.Text = Text;
			this.groupBox1.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// The caption of the second field of a row.
		/// </summary>
		protected void AddCaption(string Text, int Row)
		{
			System.Windows.Forms.Label label = this.AddLabel(Text, Row);
			label.Location = new System.Drawing.Point(236, 28 + 34 * Row);
		}

		/// <summary>
		/// Places a field of a row; text boxes and lists are 21 high, date pickers 24.
		/// </summary>
		protected void AddField(Control Field, string Name, string AccessibleName, int Row, int Left, int Width, int TabIndex)
		{
			Field.AccessibleName = AccessibleName;
			Field.Location = new System.Drawing.Point(Left, 24 + 34 * Row);
			Field.Name = Name;
			Field.Size = new System.Drawing.Size(Width, Field is Velreto.Client.Common.DateTimePickerCustom ? 24 : 21);
			Field.TabIndex = TabIndex;
			this.groupBox1.Controls.Add(Field);
		}

		/// <summary>
		/// A row of its own: the caption and a date picker named for it.
		/// </summary>
		protected Velreto.Client.Common.DateTimePickerCustom AddDate(string Name, string Caption, int Row)
		{
			this.AddLabel(Caption + ":", Row);
			Velreto.Client.Common.DateTimePickerCustom dtpc = new Velreto.Client.Common.DateTimePickerCustom();
			dtpc.LowCalendar = 0;
			dtpc.MonthOnly = false;
			this.AddField(dtpc, Name, Caption, Row, 150, 104, Row + 1);
			return dtpc;
		}

		/// <summary>
		/// A row of its own: the caption and a drop-down list named for it.
		/// </summary>
		protected CustomComboBox AddList(string Name, string Caption, int Row)
		{
			this.AddLabel(Caption + ":", Row);
			CustomComboBox cmb = new Velreto.Client.Common.CustomComboBox();
			cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AddField(cmb, Name, Caption, Row, 150, 220, Row + 1);
			return cmb;
		}

		protected System.Windows.Forms.TextBox AddText(string Name, string AccessibleName, int Row, int Left, int Width, int TabIndex)
		{
			System.Windows.Forms.TextBox txt = new System.Windows.Forms.TextBox();
			this.AddField(txt, Name, AccessibleName, Row, Left, Width, TabIndex);
			return txt;
		}

		/// <summary>
		/// The claim forms come from the cached insurance support lists.
		/// </summary>
		protected void LoadClaimForms(CustomComboBox cmbClaimForm)
		{
			DataTable dtClaimForms = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["xClaimForm"];
			cmbClaimForm.DataSource = null;
			cmbClaimForm.DisplayMember = "Description";
			cmbClaimForm.ValueMember = "xClaimFormID";
			cmbClaimForm.DataSource = new DataView(dtClaimForms, "", "Description", DataViewRowState.CurrentRows);
			cmbClaimForm.SelectedIndex = -1;
		}

		private bool IsValid()
		{
			string sError = this.CheckFields();

			if (sError.Length > 0)
			{
				MessageBox.Show(sError);
				return false;
			}
			return true;
		}

		protected string CheckDate(Velreto.Client.Common.DateTimePickerCustom dtpc, string Name)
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

		/// <summary>
		/// Both dates given, the first not after the second.
		/// </summary>
		protected string CheckDateRange(Velreto.Client.Common.DateTimePickerCustom dtpcBegin, string BeginName,
			Velreto.Client.Common.DateTimePickerCustom dtpcEnd, string EndName)
		{
			string sBegin = this.CheckDate(dtpcBegin, BeginName);
			string sEnd = this.CheckDate(dtpcEnd, EndName);
			string sError = sBegin + sEnd;
			if (sBegin.Length == 0 && sEnd.Length == 0
				&& DateTime.Compare(DateTime.Parse(dtpcBegin.Text), DateTime.Parse(dtpcEnd.Text)) > 0)
			{
				sError += BeginName + " must not be after the " + EndName + "\r\n";
			}
			return sError;
		}

		/// <summary>
		/// Both balances given (a "$" is allowed), From not more than To.
		/// </summary>
		protected string CheckBalanceRange(System.Windows.Forms.TextBox txtFromBalance, System.Windows.Forms.TextBox txtToBalance)
		{
			decimal FromBalance, ToBalance;
			if (!decimal.TryParse(txtFromBalance.Text.Replace("$", ""), out FromBalance) || !decimal.TryParse(txtToBalance.Text.Replace("$", ""), out ToBalance))
			{
				return "From and To Balance required\r\n";
			}
			else if (FromBalance > ToBalance)
			{
				return "From Balance must not be more than the To Balance\r\n";
			}
			return "";
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (IsValid() == true)
			{
				Cursor.Current = Cursors.WaitCursor;
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				int BatchID = this.SaveBatch(objBilling);
				Cursor.Current = Cursors.Default;
				if (BatchID <= 0)
				{
					MessageBox.Show(this.SaveError);
					return;
				}
				this.MoveToDetail(BatchID, null);
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			this.MoveToDetail((int)drv[this.IDColumn], drv);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.dgOpenBatches.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem;
			if (MessageBox.Show(this.DeletePrompt + drv[this.IDColumn].ToString() + "?", this.DeleteCaption,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				this.DeleteBatch(objBilling, (int)drv[this.IDColumn], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.RefreshBatches();
			}
		}

		/// <summary>
		/// Hides this panel and shows the batch's next step, through the one-slot PanelList.
		/// </summary>
		private void MoveToDetail(int BatchID, DataRowView Batch)
		{
			Control objDetail = this.CreateNextStep();
			PanelSwitch.ShowBeside(this, objDetail);
			this.InitializeNextStep(objDetail, BatchID, Batch);
		}
	}
}
