using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab C of the quarterly form (tab "C/E": sections "C", "E").
	/// </summary>
	public class PanelQTabC : MDSQuestionTab, iMDSTab
	{

		public PanelQTabC()
		{
			this.Name = "PanelQTabC";
		}

		public string[] MDSSections
		{
			get { return new string[] { "C", "E" }; }
		}

		public string VisitedName
		{
			get { return "VisitedC"; }
		}
	}
}
