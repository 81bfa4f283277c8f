using System.Data;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Group to Group page of PanelUGAssignmentsMain: pick a group, tick the groups that are its
	/// members. Reads and saves the XREFGroupGroup table of the group admin data set.
	/// </summary>
	public class PanelUGAssignmentsGG : PanelUGAssignmentsGroupMembers
	{
		protected override string SecurityName { get { return "GrouptoGroupAssignments"; } }
		protected override string ListLabel { get { return "Members:"; } }
		protected override string MemberTable { get { return "Group"; } }
		protected override string MemberNameColumn { get { return "GroupName"; } }
		protected override string MemberIDColumn { get { return "GroupID"; } }
		protected override string LinkTable { get { return "XREFGroupGroup"; } }
		protected override string LinkMemberColumn { get { return "MemberGroupID"; } }

		/// <summary>The group page matches links by this name.</summary>
		protected override void NameLink(DataRow dr, string groupName, string memberName)
		{
			if (dr.Table.Columns.Contains("MemberGroupName")) dr["MemberGroupName"] = memberName;
		}
	}
}
