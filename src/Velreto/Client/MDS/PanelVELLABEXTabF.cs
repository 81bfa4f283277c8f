using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab F of the MDS form (sections "F", "G").
	/// </summary>
	public class PanelVELLABEXTabF : MDSQuestionTab, iMDSTab
	{

		public PanelVELLABEXTabF()
		{
			this.Name = "PanelVELLABEXTabF";
		}

		public string[] MDSSections
		{
			get { return new string[] { "F", "G" }; }
		}

		public string VisitedName
		{
			get { return "VisitedF"; }
		}
	}
}
