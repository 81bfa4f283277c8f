using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab A of the MDS form (sections "A", "B").
	/// </summary>
	public class PanelVELLABEXTabA : MDSTabBase, iMDSTab
	{

		public PanelVELLABEXTabA()
		{
			this.Name = "PanelVELLABEXTabA";
		}

		public string[] MDSSections
		{
			get { return new string[] { "A", "B" }; }
		}

		public string VisitedName
		{
			get { return "VisitedA"; }
		}
	}
}
