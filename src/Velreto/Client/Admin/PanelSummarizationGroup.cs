using System.Data;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summarization Groups page of PanelService: the groups services are summarized under on
	/// bills, read by Maintenance.GetSummarizationGroups and saved by SetSummarizationGroup.
	/// </summary>
	public class PanelSummarizationGroup : PanelGridEdit, iServiceAdmin
	{
		protected override string Title { get { return "Summarization Groups"; } }
		protected override string SecurityName { get { return "Service Summarization Groups"; } }
		protected override string TableName { get { return "SummarizationGroup"; } }
		protected override string RequiredColumn { get { return "Name"; } }
		protected override string RequiredMessage { get { return "A group name is required."; } }
		protected override string HiddenIDSuffix { get { return "ID"; } }

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, SecurityContext sc)
		{
			return m.GetSummarizationGroups(sc.GenerateKey());
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, SecurityContext sc)
		{
			m.SetSummarizationGroup(changes, sc.GenerateKey());
		}
	}
}
