using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab L of the MDS form (sections "L", "M").
	/// </summary>
	public class PanelQTabL : MDSTabBase, iMDSTab
	{

		public PanelQTabL()
		{
			this.Name = "PanelQTabL";
		}

		public string[] MDSSections
		{
			get { return new string[] { "L", "M" }; }
		}

		public string VisitedName
		{
			get { return "VisitedL"; }
		}
	}
}
