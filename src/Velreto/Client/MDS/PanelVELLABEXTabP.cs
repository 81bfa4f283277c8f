/*
 * Builds a tab holding one custom date picker and reports the section codes "P" and "Q" and the
 * name "VisitedP" through read-only properties.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab P of the MDS form (sections "P", "Q").
	/// </summary>
	public class PanelVELLABEXTabP : MDSQuestionTab, iMDSTab
	{
		public Velreto.Client.Common.DateTimePickerCustom dtpR2B;
		public PanelVELLABEXTabP()
		{
			this.Name = "PanelVELLABEXTabP";
			this.dtpR2B = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpR2B.Name = "dtpR2B";
			this.dtpR2B.Location = new System.Drawing.Point(280, 10);
			this.Controls.Add(this.dtpR2B);
		}

		public string[] MDSSections
		{
			// Each get returns a fresh array, so changes a caller makes don't carry over.
			get { return new string[] { "P", "Q" }; }
		}

		public string VisitedName
		{
			get { return "VisitedP"; }
		}
	}
}
