using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelBatchDetail
//
// Second step shared by the batch screens that mark rows of a batch (claim resubmissions, claim
// omissions, Medicaid voids, group attendance charges): one row control a line of the batch's data,
// a count of the rows marked, Next saves the marks into the batch's detail table and shows the post
// step, Cancel goes back to the batch list (ParentPanel). Each screen names its tables, proxy calls,
// captions, row control and post step.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Base panel for the rows of a billing batch; TStart is the screen's first step.
	/// </summary>
	public abstract class PanelBatchDetail<TStart> : CustomUserControl where TStart : PanelBatchStart
	{
		/// <summary>
		/// Public because the post and finish panels reach the batch list through it.
		/// </summary>
		public TStart ParentPanel;
		protected int BatchID;
		protected DataSet dsDetail;
		protected System.Windows.Forms.Panel pnlRows;
		protected System.Windows.Forms.Label lblCount;
		protected VelretoButton btnNext;
		protected VelretoButton btnCancel;
		/// <summary>
		/// Set where a row's mark is more than on/off: the detail table's column that keeps it.
		/// </summary>
		protected string ValueColumn;
		private string SecurityName;
		private string Caption;
		private string RowTable;
		private string RowSort;
		private string DetailTable;
		private string KeyColumn;
		private string BatchColumn;
		private int RowTop;
		private System.ComponentModel.Container components = null;

		/// <param name="SecurityName">the screen's name for CheckAccess and SetPanelSecurity</param>
		/// <param name="Caption">the window's text while this step shows</param>
		/// <param name="RowTable">the table read with SelectDetail that gives one row control a line, sorted by RowSort</param>
		/// <param name="DetailTable">the batch's marked rows, keyed by KeyColumn, with the batch in BatchColumn</param>
		protected PanelBatchDetail(string SecurityName, string Caption, string RowTable, string RowSort,
			string DetailTable, string KeyColumn, string BatchColumn)
		{
			this.SecurityName = SecurityName;
			this.Caption = Caption;
			this.RowTable = RowTable;
			this.RowSort = RowSort;
			this.DetailTable = DetailTable;
			this.KeyColumn = KeyColumn;
			this.BatchColumn = BatchColumn;
			InitializeComponent();
		}

		protected abstract DataSet SelectDetail(Velreto.Server.Billing objBilling, int BatchID, string Key);

		protected abstract void UpdateDetail(Velreto.Server.Billing objBilling, DataSet dsSend, string Key);

		/// <summary>
		/// The row control for a line of RowTable; it calls ShowCount when its mark changes.
		/// </summary>
		protected abstract Control CreateRow(DataRow dr);

		/// <summary>
		/// Each row's key (KeyColumn) and mark: 0 unmarked, else 1 or the ValueColumn value.
		/// </summary>
		protected abstract IEnumerable<KeyValuePair<int, int>> RowValues();

		/// <summary>
		/// The count label's text for Count rows marked.
		/// </summary>
		protected abstract string CountText(int Count);

		/// <summary>
		/// The post step, not yet initialized.
		/// </summary>
		protected abstract Control CreateNextStep();

		protected abstract void InitializeNextStep(Control NextStep);

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int BatchID, TStart ParentPanel)
		{
			// Access levels above 2 hide the step before anything is loaded.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(this.SecurityName, "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;
			this.ParentPanel.Parent.Text = this.Caption;

			this.dsDetail = this.SelectDetail(new Velreto.Server.Billing(), BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			this.ClearRows();
			this.RowTop = 0;
			foreach (DataRow dr in new DataView(this.dsDetail.Tables[this.RowTable], "", this.RowSort, DataViewRowState.CurrentRows).ToTable().Rows)
			{
				Control row = this.CreateRow(dr);
				row.Location = new Point(0, this.RowTop);
				this.pnlRows.Controls.Add(row);
				this.RowTop += row.Height;
			}
			this.ShowCount();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, this.SecurityName);
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		protected virtual void ClearRows()
		{
			this.pnlRows.Controls.Clear();
		}

		/// <summary>
		/// True when the batch's detail table holds the row keyed Key already.
		/// </summary>
		protected bool InBatch(int Key)
		{
			return this.dsDetail.Tables[this.DetailTable].Select(this.KeyColumn + "=" + Key.ToString()).Length > 0;
		}

		/// <summary>
		/// A claimed charge's row (AR table) ticked when the batch holds it.
		/// </summary>
		protected ClaimResubControl CreateClaimResubRow(DataRow dr)
		{
			int ARID = (int)dr["ClaimARID"];
			ClaimResubControl row = new ClaimResubControl(ARID, dr["ResidentName"].ToString(), dr["EpisodeNumber"].ToString(),
				(DateTime)dr["ServiceDate"], dr["ServiceName"].ToString(), Convert.ToInt32(dr["ServiceQuantity"]),
				Convert.ToDecimal(dr["ChargeAmount"]), Convert.ToDecimal(dr["AllowanceAmount"]), 0m, Convert.ToDecimal(dr["NAMIAmount"]),
				Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["NAMIAmount"]), dr["InvoiceNumber"].ToString(), this.InBatch(ARID), dr["Void"].ToString());
			row.Tag = ARID;
			row.OnUpdateAmount += new ClaimResubControl.UpdateAmountEventHandler(this.row_OnUpdateAmount);
			return row;
		}

		protected void row_OnUpdateAmount(object ClaimResubControl, MedicaidVoidEventArgs UpdateArgs)
		{
			this.ShowCount();
		}

		protected void ShowCount()
		{
			int Count = 0;
			foreach (KeyValuePair<int, int> kv in this.RowValues())
			{
				if (kv.Value != 0)
				{
					Count++;
				}
			}
			this.lblCount.Text = this.CountText(Count);
		}

		/// <summary>
		/// Brings the batch's detail rows in line with the rows' marks (new ones added, changed
		/// ones updated, cleared ones removed) and sends the changes.
		/// </summary>
		private void SaveDetail()
		{
			DataTable dtDetail = this.dsDetail.Tables[this.DetailTable];
			foreach (KeyValuePair<int, int> kv in this.RowValues())
			{
				DataRow[] drFound = dtDetail.Select(this.KeyColumn + "=" + kv.Key.ToString());
				if (kv.Value != 0 && drFound.Length == 0)
				{
					DataRow drNew = dtDetail.NewRow();
					drNew[this.BatchColumn] = this.BatchID;
					drNew[this.KeyColumn] = kv.Key;
					if (this.ValueColumn != null)
					{
						drNew[this.ValueColumn] = kv.Value;
					}
					dtDetail.Rows.Add(drNew);
				}
				else if (kv.Value != 0 && this.ValueColumn != null && Convert.ToInt32(drFound[0][this.ValueColumn]) != kv.Value)
				{
					drFound[0][this.ValueColumn] = kv.Value;
				}
				else if (kv.Value == 0)
				{
					foreach (DataRow dr in drFound)
					{
						dr.Delete();
					}
				}
			}
			DataSet dsChanges = this.dsDetail.GetChanges();
			if (dsChanges != null && dsChanges.Tables.Contains(this.DetailTable))
			{
				DataSet dsSend = new DataSet();
				dsSend.Tables.Add(dsChanges.Tables[this.DetailTable].Copy());
				this.UpdateDetail(new Velreto.Server.Billing(), dsSend, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.dsDetail.AcceptChanges();
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.SaveDetail();
			Cursor.Current = Cursors.Default;

			Control objPost = this.CreateNextStep();
			PanelSwitch.ShowBeside(this, objPost);
			this.InitializeNextStep(objPost);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			PanelSwitch.Show(this.ParentPanel);
			this.ParentPanel.Initialize(this.BatchID);
		}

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
		private void InitializeComponent()
		{
			this.pnlRows = new System.Windows.Forms.Panel();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// pnlRows
			// 
			this.pnlRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRows.AutoScroll = true;
			this.pnlRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlRows.Location = new System.Drawing.Point(8, 8);
			this.pnlRows.Name = "pnlRows";
			this.pnlRows.Size = new System.Drawing.Size(784, 544);
			this.pnlRows.TabIndex = 0;
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(8, 572);
			this.lblCount.Name = "lblCount";
			this.lblCount.TabIndex = 1;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(626, 560);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.ReadOnlyDisabled = true;
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelBatchDetail
			// 
			this.Controls.Add(this.pnlRows);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = this.GetType().Name;
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
