namespace Velreto.Client.Billing
{
	/// <summary>
	/// The episode given to SecurityContext.CheckAccess for a batch screen: none (0), as the other
	/// billing batch panels pass it.
	/// </summary>
	public class SystemDefiniedStatus
	{
		public const int New = 0;
	}

	/// <summary>
	/// File subsection a posted batch's report is filed under by FormFileUpload.UploadFile: the
	/// report category the Process Billing finish files its reports under (3).
	/// </summary>
	public class SystemDefiniedCategories
	{
		public const int Report = 3;
	}
}
