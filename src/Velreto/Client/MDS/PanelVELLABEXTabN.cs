using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab N of the MDS form (sections "N", "O").
	/// </summary>
	public class PanelVELLABEXTabN : MDSQuestionTab, iMDSTab
	{

		public PanelVELLABEXTabN()
		{
			this.Name = "PanelVELLABEXTabN";
		}

		public string[] MDSSections
		{
			get { return new string[] { "N", "O" }; }
		}

		public string VisitedName
		{
			get { return "VisitedN"; }
		}
	}
}
