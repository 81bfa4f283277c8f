namespace Velreto.Client.EMR
{
	/// <summary>
	/// What a task criterion's CriteriaID names: a document type, or a document group (the
	/// GroupFlag the document viewer and EMRChartData pass with it).
	/// </summary>
	public enum CriteriaType
	{
		DocumentType = 0,
		DocumentGroup = 1
	}
}
