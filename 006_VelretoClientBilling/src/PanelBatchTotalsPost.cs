using System;
using System.Collections;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The post step the ancillary charge and manual adjustment batches share: the totals entered for the batch
	/// against the lines entered (Manual, Automatic, Difference; the last row an amount) and the batch report.
	/// Post is allowed only when they agree; Back returns to the lines, Cancel to the batches.
	/// </summary>
	public class PanelBatchTotalsPost : CustomUserControl
	{
		protected int BatchID;
		protected ReportClass objEditReport;
		protected System.Windows.Forms.Label[,] lblTotals;
		protected CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		protected VelretoButton btnBack;
		protected VelretoButton btnCancel;
		protected VelretoButton btnPost;
		private System.ComponentModel.Container components = null;
		private string BatchName;

		/// <summary>Rows: the captions of the totals; Names: their label names.</summary>
		protected PanelBatchTotalsPost(string Name, string BatchName, string[] Rows, string[] Names)
		{
			this.BatchName = BatchName;
			this.lblTotals = new System.Windows.Forms.Label[Rows.Length, 3];
			InitializeComponent(Rows, Names);
			this.Name = Name;
		}

		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Shows the totals (column 0 entered for the batch, 1 the lines; 2, the difference, is worked out here),
		/// turns Post off where they differ and gives the report the three columns as fld{Manual,Calc,Diff}+Fields[row].
		/// </summary>
		protected void ShowTotals(decimal[,] totals, ReportClass objReport, string[] Fields)
		{
			int rows = this.lblTotals.GetLength(0);
			string[] sides = { "fldManual", "fldCalc", "fldDiff" };
			this.btnPost.Enabled = true;
			for (int row = 0; row < rows; row++)
			{
				totals[row, 2] = totals[row, 1] - totals[row, 0];
				for (int col = 0; col < 3; col++)
				{
					this.lblTotals[row, col].Text = row == rows - 1 ? totals[row, col].ToString("C") : totals[row, col].ToString("0");
					SetReportField(objReport, sides[col] + Fields[row], this.lblTotals[row, col].Text);
				}
				this.lblTotals[row, 2].ForeColor = totals[row, 2] != 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
				if (totals[row, 2] != 0)
					this.btnPost.Enabled = false;
			}
			SetReportField(objReport, "fldUsername", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName);
			SetReportField(objReport, "fldFacility", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName);
			this.objEditReport = objReport;
			this.crystalReportViewer1.ReportSource = objReport;
		}

		protected static void SetReportField(ReportClass objReport, string Field, string Value)
		{
			((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects[Field].DataSource).Text = "'" + Value + "'";
		}

		/// <summary>Back to the batch's lines.</summary>
		protected virtual void Back()
		{
		}

		/// <summary>Back to the batches.</summary>
		protected virtual void Cancel()
		{
		}

		/// <summary>Posts the batch (TakeControl 1: from another user); below 0 refused, -2 another user holds it.</summary>
		protected virtual int PostBatch(int TakeControl)
		{
			return -1;
		}

		protected virtual void MoveToFinish()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent(string[] Rows, string[] Names)
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnPost = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			string[] cols = { "Manual", "Automatic", "Difference" };
			string[] names = { "Charges", "Quantity", "Amount" };
			for (int col = 0; col < 3; col++)
			{
				System.Windows.Forms.Label head = new System.Windows.Forms.Label();
				head.Location = new System.Drawing.Point(160 + 120 * col, 8);
				head.Size = new System.Drawing.Size(110, 16);
				head.Text = cols[col];
				this.Controls.Add(head);
			}
			for (int row = 0; row < Rows.Length; row++)
			{
				System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
				caption.Location = new System.Drawing.Point(8, 28 + 20 * row);
				caption.Size = new System.Drawing.Size(140, 16);
				caption.Text = Rows[row];
				this.Controls.Add(caption);
				for (int col = 0; col < 3; col++)
				{
					System.Windows.Forms.Label value = new System.Windows.Forms.Label();
					value.Location = new System.Drawing.Point(160 + 120 * col, 28 + 20 * row);
					value.Size = new System.Drawing.Size(110, 16);
					value.Name = "lbl" + Names[row] + cols[col];
					this.lblTotals[row, col] = value;
					this.Controls.Add(value);
				}
			}
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 96);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 456);
			this.crystalReportViewer1.TabIndex = 0;
			// 
			// btnBack
			// 
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.Location = new System.Drawing.Point(536, 560);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "Back";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.Location = new System.Drawing.Point(624, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPost
			// 
			this.btnPost.AccessibleName = "Post Button";
			this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPost.Icon = "check_green_24";
			this.btnPost.Location = new System.Drawing.Point(712, 560);
			this.btnPost.Name = "btnPost";
			this.btnPost.Size = new System.Drawing.Size(80, 32);
			this.btnPost.TabIndex = 3;
			this.btnPost.Text = "Post";
			this.btnPost.UseVisualStyleBackColor = false;
			this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
			// 
			// 
			// PanelBatchTotalsPost
			// 
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPost);
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelBatchTotalsPost_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion

		protected void ShowPanel(Control objPanel)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPanel);
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			Back();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// -2: another user holds the batch; the user may take control (1), else nothing is posted.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			int ReturnCode = PostBatch(0);
			Cursor.Current = Cursors.Default;
			if (ReturnCode == -2 && MessageBox.Show("Another User has control of this batch. Would you like to take control?", this.BatchName,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				ReturnCode = PostBatch(1);
			}
			if (ReturnCode < 0)
			{
				MessageBox.Show("This batch is in a state that can not be posted.");
				return;
			}
			this.MoveToFinish();
		}

		private void PanelBatchTotalsPost_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
			{
				try
				{
					this.objEditReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
