using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab L of the MDS form (sections "L", "M").
	/// </summary>
	public class PanelTabL : MDSQuestionTab, iMDSTab
	{

		public PanelTabL()
		{
			this.Name = "PanelTabL";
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
