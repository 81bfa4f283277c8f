using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab L of the quarterly form (tab "M": section "M").
	/// </summary>
	public class PanelQTabL : MDSQuestionTab, iMDSTab
	{

		public PanelQTabL()
		{
			this.Name = "PanelQTabL";
		}

		public string[] MDSSections
		{
			get { return new string[] { "M" }; }
		}

		public string VisitedName
		{
			get { return "VisitedL"; }
		}
	}
}
