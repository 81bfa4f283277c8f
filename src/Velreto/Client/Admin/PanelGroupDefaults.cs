using System.Data;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Group Defaults page of PanelService: the default values a service group gives new service
	/// entries, read by Maintenance.ServiceGroupDefaultSelect and saved by ServiceGroupDefaultSet.
	/// </summary>
	public class PanelGroupDefaults : PanelGridEdit, iServiceAdmin
	{
		protected override string Title { get { return "Service Group Defaults"; } }
		protected override string SecurityName { get { return "Service Group Defaults"; } }
		protected override string TableName { get { return "ServiceGroupDefault"; } }
		protected override string RequiredColumn { get { return "ServiceID"; } }
		protected override string RequiredMessage { get { return "A service is required."; } }
		protected override string HiddenIDSuffix { get { return "DefaultID"; } }

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, SecurityContext sc)
		{
			return m.ServiceGroupDefaultSelect(sc.GenerateKey());
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, SecurityContext sc)
		{
			m.ServiceGroupDefaultSet(changes, sc.GenerateKey());
		}
	}
}
