using System;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Names the parameter type a criteria control stands for (CtrlLink is "Link"); PanelCriteria
	/// finds such controls by the class name "Ctrl" + type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ReportControlAttribute : Attribute
	{
		public string TypeName;

		public ReportControlAttribute(string TypeName)
		{
			this.TypeName = TypeName;
		}
	}
}
