using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab F of the quarterly form (tab "G": section "G").
	/// </summary>
	public class PanelQTabF : MDSQuestionTab, iMDSTab
	{

		public PanelQTabF()
		{
			this.Name = "PanelQTabF";
		}

		public string[] MDSSections
		{
			get { return new string[] { "G" }; }
		}

		public string VisitedName
		{
			get { return "VisitedF"; }
		}
	}
}
