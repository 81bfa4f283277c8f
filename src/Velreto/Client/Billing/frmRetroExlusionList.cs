/*
 * Lists the retro billing exclusions of the current organization unit as stacked row controls in a
 * scrolling panel. Initialize fetches them through the server proxy with the cached
 * SecurityContext and redraws the panel, so it must run before the form is shown. Deleting a
 * member marks its rows deleted in the held DataSet, sends only those changes back, and then calls
 * Initialize again to refetch and redraw. dsExclusions is shared by the fetch and the delete, so a
 * delete relies on an earlier fetch.
 */
#region Namespace

using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

#endregion Namespace

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The residents left out of automatic (retro) billing at this facility
	/// (RetroProcessExclusion_Select), shown from the billing schedules and retro billing screens:
	/// one ucExclusionListMember per exclusion, whose delete removes it (RetroProcessExclusion_Update).
	/// </summary>
	public class frmRetroExlusionList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlMembers;
		private System.Windows.Forms.Label lblResident;
		private System.Windows.Forms.Label lblEpisode;
		private System.Windows.Forms.Label lblAdmit;
		private System.Windows.Forms.Label lblDischarge;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Last fetched exclusions; member_OnDelete marks rows deleted here before sending the
		/// changes.
		/// </summary>
		private DataSet dsExclusions;

		public frmRetroExlusionList()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
			dsExclusions = billing.RetroProcessExclusion_Select(sContext.OrgUnitID, sContext.GenerateKey());
			// A result with no tables just clears the panel.
			ShowMembers(dsExclusions.Tables.Count > 0 ? dsExclusions.Tables[0] : null, false);
		}

		/// <summary>
		/// One ucExclusionListMember per row (resident, episode, admit and discharge dates), every
		/// other one colored; a read-only list offers no delete.
		/// </summary>
		protected void ShowMembers(DataTable dtMembers, bool ReadOnly)
		{
			// Clearing first keeps earlier members from staying behind the new ones on refresh.
			pnlMembers.Controls.Clear();
			if (dtMembers == null)
				return;
			for (int i = 0; i < dtMembers.Rows.Count; i++)
			{
				DataRow dr = dtMembers.Rows[i];
				ucExclusionListMember member = new ucExclusionListMember();
				// Without a RetroProcessExclusionID column each member gets ID 0. The name is last
				// name, comma, first name, and i % 2 alternates 0 and 1 to color every other row.
				member.Initialize(Convert.ToInt32(dr["EpisodeID"]), dtMembers.Columns.Contains("RetroProcessExclusionID") ? Convert.ToInt32(dr["RetroProcessExclusionID"]) : 0,
					dr["LastName"] + ", " + dr["FirstName"], dr["EpisodeNumber"].ToString(), DateText(dr["AdmitDate"]), DateText(dr["DischargeDate"]), i % 2, ReadOnly);
				// Members sit edge to edge, so row 3 starts at three member heights down.
				member.Location = new System.Drawing.Point(0, i * member.Height);
				member.OnDelete += new ucExclusionListMember.ExclusionListMemberDeleteHandler(member_OnDelete);
				pnlMembers.Controls.Add(member);
			}
		}

		private static string DateText(object Value)
		{
			// DBNull gives empty text; any other value shows as month/day/year with 12-hour time
			// and AM/PM.
			return Value == DBNull.Value ? "" : Convert.ToDateTime(Value).ToString("MM/dd/yyyy hh:mm tt");
		}

		/// <summary>
		/// The member's exclusion is sent deleted, and the list is read again.
		/// </summary>
		private void member_OnDelete(object ControlField, EventArgs DeleteArgs)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The sender is the member whose delete was pressed; rows matching its exclusion ID
			// are marked Deleted.
			foreach (DataRow dr in dsExclusions.Tables[0].Select("RetroProcessExclusionID = " + ((ucExclusionListMember)ControlField).RetroProcessExclusionID))
				dr.Delete();
			// GetChanges sends only the rows changed since the fetch, which here are the deleted
			// ones.
			new Velreto.Server.Billing().RetroProcessExclusion_Update(dsExclusions.GetChanges(), sContext.GenerateKey());
			// Refetching replaces dsExclusions and rebuilds the panel from the server's current
			// list.
			Initialize();
		}

		private void InitializeComponent()
		{
			this.pnlMembers = new System.Windows.Forms.Panel();
			this.lblResident = new System.Windows.Forms.Label();
			this.lblEpisode = new System.Windows.Forms.Label();
			this.lblAdmit = new System.Windows.Forms.Label();
			this.lblDischarge = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblResident.AutoSize = true;
			this.lblResident.Location = new System.Drawing.Point(13, 8);
			this.lblResident.Name = "lblResident";
			this.lblResident.Text = "Resident";
			this.lblEpisode.AutoSize = true;
			this.lblEpisode.Location = new System.Drawing.Point(233, 8);
			this.lblEpisode.Name = "lblEpisode";
			this.lblEpisode.Text = "Episode";
			this.lblAdmit.AutoSize = true;
			this.lblAdmit.Location = new System.Drawing.Point(333, 8);
			this.lblAdmit.Name = "lblAdmit";
			this.lblAdmit.Text = "Admit Date";
			this.lblDischarge.AutoSize = true;
			this.lblDischarge.Location = new System.Drawing.Point(473, 8);
			this.lblDischarge.Name = "lblDischarge";
			this.lblDischarge.Text = "Discharge Date";
			this.pnlMembers.AutoScroll = true;
			this.pnlMembers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMembers.Location = new System.Drawing.Point(8, 26);
			this.pnlMembers.Name = "pnlMembers";
			this.pnlMembers.Size = new System.Drawing.Size(646, 282);
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(579, 316);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 26);
			this.btnClose.Text = "Close";
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(662, 350);
			this.Controls.Add(this.lblResident);
			this.Controls.Add(this.lblEpisode);
			this.Controls.Add(this.lblAdmit);
			this.Controls.Add(this.lblDischarge);
			this.Controls.Add(this.pnlMembers);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRetroExlusionList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Retro Billing Exclusions";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
