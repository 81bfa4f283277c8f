using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// FormOrgUnitSelect raises OrgUnitSelected through this with the chosen location node.
	/// </summary>
	public delegate void OrgUnitEventHandler(object sender, OrgUnitEventArgs e);
}
