using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab N of the MDS form (sections "N", "O").
	/// </summary>
	public class PanelTabN : MDSQuestionTab, iMDSTab
	{

		public PanelTabN()
		{
			this.Name = "PanelTabN";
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
