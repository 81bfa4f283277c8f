/*
 * Supplies the county page's settings to PanelGridEdit: the title, security name, table name,
 * required column and its message, and the suffix "ID". Reads pass the facility from the security
 * context, and each read or save sends a newly generated key.
 */
using System.Data;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// County Administration page of PanelFacilityAdmin: the counties the facility works with,
	/// read by Maintenance.GetFacilityAdmin_County and saved by SetFacilityAdmin_County.
	/// </summary>
	public class PanelFacilityCounties : PanelGridEdit, iFacilitySetup
	{
		protected override string Title { get { return "Counties"; } }
		protected override string SecurityName { get { return "County Administration"; } }
		protected override string TableName { get { return "County"; } }
		protected override string RequiredColumn { get { return "Name"; } }
		protected override string RequiredMessage { get { return "A county name is required."; } }
		protected override string HiddenIDSuffix { get { return "ID"; } }

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, SecurityContext sc)
		{
			return m.GetFacilityAdmin_County(sc.OrgUnitID, sc.GenerateKey());
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, SecurityContext sc)
		{
			m.SetFacilityAdmin_County(changes, sc.GenerateKey());
		}
	}
}
