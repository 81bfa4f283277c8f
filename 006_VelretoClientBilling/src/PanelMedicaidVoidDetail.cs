using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Medicaid Electronic Voids, second step: the batch's claimed charges, one ClaimResubControl row
	/// each (invoice and void flag shown); the rows ticked are the claims the batch voids. Next saves the choice and shows
	/// PanelMedicaidVoidPost; Cancel goes back to the batch list (ParentPanel).
	/// </summary>
	public class PanelMedicaidVoidDetail : CustomUserControl
	{
		/// <summary>
		/// Public because the post and finish panels reach the batch list through it.
		/// </summary>
		public PanelMedicaidVoid ParentPanel;
		private int BatchID;
		private DataSet dsDetail;
		private System.Windows.Forms.Panel pnlRows;
		private System.Windows.Forms.Label lblCount;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;

		public PanelMedicaidVoidDetail()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int BatchID, PanelMedicaidVoid ParentPanel)
		{
			// Access levels above 2 hide the step before anything is loaded.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Medicaid Electronic Void", "", 0, true) > 2)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;
			this.ParentPanel.Parent.Text = "Medicaid Void Detail";

			// AR: the claimed charges the batch can void; Void: the ones it voids so far.
			this.dsDetail = new Velreto.Server.Billing().ProcessMedicaidVoidDetailSelect(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			this.pnlRows.Controls.Clear();
			int Top = 0;
			foreach (DataRow dr in new DataView(this.dsDetail.Tables["AR"], "", "ResidentName, ServiceDate", DataViewRowState.CurrentRows).ToTable().Rows)
			{
				int ARID = (int)dr["ClaimARID"];
				bool Voided = this.dsDetail.Tables["Void"].Select("ARID=" + ARID.ToString()).Length > 0;
				ClaimResubControl row = new ClaimResubControl(ARID, dr["ResidentName"].ToString(), dr["EpisodeNumber"].ToString(),
					(DateTime)dr["ServiceDate"], dr["ServiceName"].ToString(), Convert.ToInt32(dr["ServiceQuantity"]),
					Convert.ToDecimal(dr["ChargeAmount"]), Convert.ToDecimal(dr["AllowanceAmount"]), 0m, Convert.ToDecimal(dr["NAMIAmount"]),
					Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["NAMIAmount"]), dr["InvoiceNumber"].ToString(), Voided, dr["Void"].ToString());
				row.Tag = ARID;
				row.Location = new Point(0, Top);
				row.OnUpdateAmount += new ClaimResubControl.UpdateAmountEventHandler(this.row_OnUpdateAmount);
				this.pnlRows.Controls.Add(row);
				Top += row.Height;
			}
			this.ShowCount();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Medicaid Electronic Void");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		private void row_OnUpdateAmount(object ClaimResubControl, MedicaidVoidEventArgs UpdateArgs)
		{
			this.ShowCount();
		}

		private void ShowCount()
		{
			int Count = 0;
			foreach (ClaimResubControl row in this.pnlRows.Controls)
			{
				if (row.GetChecked())
				{
					Count++;
				}
			}
			this.lblCount.Text = Count.ToString() + " of " + this.pnlRows.Controls.Count.ToString() + " claims to void";
		}

		/// <summary>
		/// Brings the batch's Void rows in line with the ticked rows (new ticks added, cleared
		/// ones removed) and sends the changes.
		/// </summary>
		private void SaveDetail()
		{
			DataTable dtVoid = this.dsDetail.Tables["Void"];
			foreach (ClaimResubControl row in this.pnlRows.Controls)
			{
				DataRow[] drFound = dtVoid.Select("ARID=" + row.Tag.ToString());
				if (row.GetChecked() && drFound.Length == 0)
				{
					DataRow drNew = dtVoid.NewRow();
					drNew["ProcessMedicaidVoidID"] = this.BatchID;
					drNew["ARID"] = (int)row.Tag;
					dtVoid.Rows.Add(drNew);
				}
				else if (!row.GetChecked())
				{
					foreach (DataRow dr in drFound)
					{
						dr.Delete();
					}
				}
			}
			DataSet dsChanges = this.dsDetail.GetChanges();
			if (dsChanges != null)
			{
				DataSet dsSend = new DataSet();
				dsSend.Tables.Add(dsChanges.Tables["Void"].Copy());
				new Velreto.Server.Billing().ProcessMedicaidVoidDetailUpdate(dsSend, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.dsDetail.AcceptChanges();
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.SaveDetail();
			Cursor.Current = Cursors.Default;

			PanelMedicaidVoidPost objPost = new PanelMedicaidVoidPost();
			objPost.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPost);
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPost);
			objPost.Initialize(this.BatchID, this);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(this.ParentPanel);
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
			// PanelMedicaidVoidDetail
			// 
			this.Controls.Add(this.pnlRows);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelMedicaidVoidDetail";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
