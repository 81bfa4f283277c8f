namespace Velreto.Client.Admin
{
	/// <summary>
	/// The code chooser opened from FormInsuranceEdit.
	/// </summary>
	public partial class FormServiceCodeChoose
	{
		/// <summary>Revenue codes for an insurance.</summary>
		public FormServiceCodeChoose(FormInsuranceEdit FormIn) : this()
		{
			CodeChosen = delegate(string Code, string Description, int RevenueCodeID) { FormIn.SetTextbox(Code, strFileName, RevenueCodeID); };
		}
	}
}
