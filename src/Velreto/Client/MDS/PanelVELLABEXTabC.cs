using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab C of the MDS form (sections "C", "D", "E").
	/// </summary>
	public class PanelVELLABEXTabC : MDSQuestionTab, iMDSTab
	{

		public PanelVELLABEXTabC()
		{
			this.Name = "PanelVELLABEXTabC";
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
