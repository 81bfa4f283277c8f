using System;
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
	public class PanelBatchTotalsPost : PanelReportStep
	{
		protected int BatchID;
		protected System.Windows.Forms.Label[,] lblTotals;
		protected VelretoButton btnBack;
		protected VelretoButton btnCancel;
		protected VelretoButton btnPost;
		private string BatchName;

		/// <summary>Rows: the captions of the totals; Names: their label names.</summary>
		protected PanelBatchTotalsPost(string Name, string BatchName, string[] Rows, string[] Names)
			: base(Name)
		{
			this.BatchName = BatchName;
			this.lblTotals = new System.Windows.Forms.Label[Rows.Length, 3];
			InitializeComponent(Rows, Names);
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
			ShowReport(objReport);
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

		#region Component Designer generated code
		private void InitializeComponent(string[] Rows, string[] Names)
		{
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
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 96);
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 456);
			this.btnBack = AddButton("Back", "arrow_back_vista_24", 536, 1, new System.EventHandler(this.btnBack_Click));
			this.btnCancel = AddButton("Cancel", "cancel_24", 624, 2, new System.EventHandler(this.btnCancel_Click));
			this.btnPost = AddButton("Post", "check_green_24", 712, 3, new System.EventHandler(this.btnPost_Click));
			this.ResumeLayout(false);
		}
		#endregion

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
	}
}
