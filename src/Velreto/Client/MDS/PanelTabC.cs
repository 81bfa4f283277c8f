using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab C of the MDS form (sections "C", "D", "E").
	/// </summary>
	public class PanelTabC : MDSQuestionTab, iMDSTab
	{

		public PanelTabC()
		{
			this.Name = "PanelTabC";
		}

		public string[] MDSSections
		{
			get { return new string[] { "C", "D", "E" }; }
		}

		public string VisitedName
		{
			get { return "VisitedC"; }
		}
	}
}
