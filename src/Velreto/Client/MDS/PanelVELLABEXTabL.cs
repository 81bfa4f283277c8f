using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab L of the MDS form (sections "L", "M").
	/// </summary>
	public class PanelVELLABEXTabL : MDSQuestionTab, iMDSTab
	{

		public PanelVELLABEXTabL()
		{
			this.Name = "PanelVELLABEXTabL";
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
