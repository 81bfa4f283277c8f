namespace Velreto.Client.Report
{
	/// <summary>
	/// The DisplayMode attribute of a report definition. An interface report builds files in the
	/// background (its GetReport returns their locations) instead of opening the viewer;
	/// PanelCriteriaMulti calls mode 1 "Forms".
	/// </summary>
	public enum ReportDisplayModes
	{
		InterfaceReport = 1
	}
}
