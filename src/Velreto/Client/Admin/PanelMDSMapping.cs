using System.Data;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// MDS Mapping page of PanelCensusAdmin: maps the marital status codes of the facility to the
	/// MDS codes, read by Maintenance.GetFacilityAdmin_MDSMaritalStatusMapping and saved by
	/// SetFacilityAdmin_MDSMaritalStatusMapping.
	/// </summary>
	public class PanelMDSMapping : PanelGridEdit, iCensusAdmin
	{
		protected override string Title { get { return "MDS Marital Status Mapping"; } }
		protected override string SecurityName { get { return "MDS Mapping Administration"; } }
		protected override string TableName { get { return "MDSMaritalStatusMapping"; } }
		protected override string RequiredColumn { get { return "MDSCode"; } }
		protected override string RequiredMessage { get { return "An MDS code is required."; } }
		protected override string HiddenIDSuffix { get { return "MappingID"; } }

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, SecurityContext sc)
		{
			return m.GetFacilityAdmin_MDSMaritalStatusMapping(sc.OrgUnitID, sc.GenerateKey());
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, SecurityContext sc)
		{
			m.SetFacilityAdmin_MDSMaritalStatusMapping(changes, sc.GenerateKey());
		}
	}
}
