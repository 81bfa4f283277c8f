using System.Data;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Careplan Administration page of PanelFacilityAdmin: the care plan settings of the facility,
	/// read by Maintenance.CPAdminSelect and saved by CPAdminUpdate.
	/// </summary>
	public class PanelCPAdmin : PanelGridEdit, iFacilitySetup
	{
		protected override string Title { get { return "Careplan Administration"; } }
		protected override string SecurityName { get { return "Careplan Administration"; } }
		protected override string TableName { get { return "CPAdmin"; } }
		protected override string RequiredColumn { get { return "Description"; } }
		protected override string RequiredMessage { get { return "A description is required."; } }
		protected override string HiddenIDSuffix { get { return "ID"; } }

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, SecurityContext sc)
		{
			return m.CPAdminSelect(sc.OrgUnitID, sc.GenerateKey());
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, SecurityContext sc)
		{
			m.CPAdminUpdate(changes, sc.GenerateKey());
		}
	}
}
