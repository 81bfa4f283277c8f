using System;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// An MDS form opened from PanelMDSMain for one assessment.
	/// </summary>
	public interface iMDSForm
	{
		bool Initialize(int MDSID, PanelMDSMain pnlMain);
		void TabVisited(object sender, EventArgs e);
	}
}
