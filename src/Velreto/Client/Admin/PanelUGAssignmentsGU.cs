using System.Data;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Group to User page of PanelUGAssignmentsMain: pick a group, tick the users that belong to it.
	/// Reads and saves the XREFUserGroup table of the group admin data set.
	/// </summary>
	public class PanelUGAssignmentsGU : PanelUGAssignmentsGroupMembers
	{
		protected override string SecurityName { get { return "GrouptoUserAssignments"; } }
		protected override string ListLabel { get { return "Users:"; } }
		protected override string MemberTable { get { return "User"; } }
		protected override string MemberNameColumn { get { return "FullName"; } }
		protected override string MemberIDColumn { get { return "UserID"; } }
		protected override string LinkTable { get { return "XREFUserGroup"; } }
		protected override string LinkMemberColumn { get { return "UserID"; } }

		/// <summary>The group page matches links by these names.</summary>
		protected override void NameLink(DataRow dr, string groupName, string memberName)
		{
			if (dr.Table.Columns.Contains("GroupName")) dr["GroupName"] = groupName;
			if (dr.Table.Columns.Contains("UserName")) dr["UserName"] = memberName;
		}
	}
}
