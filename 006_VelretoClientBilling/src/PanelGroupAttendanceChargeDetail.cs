using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Group Attendance Charges, second step: one GroupChargeControl row a resident; half or full
	/// charge ticked for those who attended. Next saves the choice and shows
	/// PanelGroupAttendanceChargePost; Cancel goes back to the batch list (ParentPanel).
	/// </summary>
	public class PanelGroupAttendanceChargeDetail : CustomUserControl
	{
		/// <summary>
		/// Public because the post and finish panels reach the batch list through it.
		/// </summary>
		public PanelGroupAttendanceCharge ParentPanel;
		private int BatchID;
		private DataSet dsDetail;
		private System.Collections.Generic.Dictionary<int, int> ChargeTypes = new System.Collections.Generic.Dictionary<int, int>();
		private System.Windows.Forms.Panel pnlRows;
		private System.Windows.Forms.Label lblCount;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;

		public PanelGroupAttendanceChargeDetail()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int BatchID, PanelGroupAttendanceCharge ParentPanel)
		{
			// Access levels above 2 hide the step before anything is loaded.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Group Attendance Charge Entry", "", 0, true) > 2)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;
			this.ParentPanel.Parent.Text = "Group Attendance Charge Detail";

			// Residents: the facility's episodes; Charge: the batch's charges so far (ChargeType 1 half, 2 full).
			this.dsDetail = new Velreto.Server.Billing().ProcessGroupChargeDetailSelect(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			this.pnlRows.Controls.Clear();
			this.ChargeTypes.Clear();
			int Top = 0;
			int ColorNum = 0;
			foreach (DataRow dr in new DataView(this.dsDetail.Tables["Residents"], "", "LastName, FirstName", DataViewRowState.CurrentRows).ToTable().Rows)
			{
				int EpisodeID = (int)dr["EpisodeID"];
				DataRow[] drCharge = this.dsDetail.Tables["Charge"].Select("EpisodeID=" + EpisodeID.ToString());
				int ChargeType = drCharge.Length > 0 ? Convert.ToInt32(drCharge[0]["ChargeType"]) : 0;
				this.ChargeTypes[EpisodeID] = ChargeType;
				GroupChargeControl row = new GroupChargeControl(dr["EpisodeNumber"].ToString(), dr["ClientNumber"].ToString(),
					dr["LastName"].ToString() + ", " + dr["FirstName"].ToString(), EpisodeID, ChargeType, ColorNum);
				ColorNum = 1 - ColorNum;
				row.Location = new Point(0, Top);
				row.OnUpdateAmount += new GroupChargeControl.UpdateAmountEventHandler(this.row_OnUpdateAmount);
				this.pnlRows.Controls.Add(row);
				Top += row.Height;
			}
			this.ShowCount();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Group Attendance Charge Entry");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// EventID is the row's episode and EventFlag its charge type now (0 when both boxes are clear).
		/// </summary>
		private void row_OnUpdateAmount(object GroupChargeControl, GroupChargeEventArgs UpdateArgs)
		{
			this.ChargeTypes[UpdateArgs.EventID] = UpdateArgs.EventFlag;
			this.ShowCount();
		}

		private void ShowCount()
		{
			int Count = 0;
			foreach (int ChargeType in this.ChargeTypes.Values)
			{
				if (ChargeType != 0)
				{
					Count++;
				}
			}
			this.lblCount.Text = Count.ToString() + " charges entered";
		}

		/// <summary>
		/// Brings the batch's Charge rows in line with the rows' charge types (new ones added, changed
		/// ones updated, cleared ones removed) and sends the changes.
		/// </summary>
		private void SaveDetail()
		{
			DataTable dtCharge = this.dsDetail.Tables["Charge"];
			foreach (System.Collections.Generic.KeyValuePair<int, int> kv in this.ChargeTypes)
			{
				DataRow[] drFound = dtCharge.Select("EpisodeID=" + kv.Key.ToString());
				if (kv.Value != 0 && drFound.Length == 0)
				{
					DataRow drNew = dtCharge.NewRow();
					drNew["ProcessGroupChargeID"] = this.BatchID;
					drNew["EpisodeID"] = kv.Key;
					drNew["ChargeType"] = kv.Value;
					dtCharge.Rows.Add(drNew);
				}
				else if (kv.Value != 0 && Convert.ToInt32(drFound[0]["ChargeType"]) != kv.Value)
				{
					drFound[0]["ChargeType"] = kv.Value;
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
			if (dsChanges != null && dsChanges.Tables.Contains("Charge"))
			{
				DataSet dsSend = new DataSet();
				dsSend.Tables.Add(dsChanges.Tables["Charge"].Copy());
				new Velreto.Server.Billing().ProcessGroupChargeDetailUpdate(dsSend, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.dsDetail.AcceptChanges();
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.SaveDetail();
			Cursor.Current = Cursors.Default;

			PanelGroupAttendanceChargePost objPost = new PanelGroupAttendanceChargePost();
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
			// PanelGroupAttendanceChargeDetail
			// 
			this.Controls.Add(this.pnlRows);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelGroupAttendanceChargeDetail";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
