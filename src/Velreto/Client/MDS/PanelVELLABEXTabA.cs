/*
 * Creates a panel with one date picker named dtpReferenceDate and reports the fixed section
 * letters A and B and the visited name "VisitedA". Nothing in this panel loads or saves data.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section tab A of the MDS form (sections "A", "B").
	/// </summary>
	public class PanelVELLABEXTabA : MDSTabBase, iMDSTab
	{
		public Velreto.Client.Common.DateTimePickerCustom dtpReferenceDate;

		public PanelVELLABEXTabA()
		{
			this.dtpReferenceDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpReferenceDate.Name = "dtpReferenceDate";
			this.dtpReferenceDate.AccessibleName = "A3A";
			this.Controls.Add(this.dtpReferenceDate);
			this.Name = "PanelVELLABEXTabA";
		}

		public string[] MDSSections
		{
			// A new array is built on every get, so a caller that changes it cannot alter later
			// results.
			get { return new string[] { "A", "B" }; }
		}

		public string VisitedName
		{
			get { return "VisitedA"; }
		}
	}
}
