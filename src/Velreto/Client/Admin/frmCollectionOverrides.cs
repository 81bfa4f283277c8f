using System.Data;
using System.Drawing;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The collection status tasks a payor overrides (Maintenance.CollectionPayorStatusTaskOverride_Select
	/// and _Update), for the payor of the insurance being edited and the insurance above it.
	/// </summary>
	public class frmCollectionOverrides : FormGridEdit
	{
		private int PayorID;
		private int ParentPayorID;

		protected override string Title { get { return "Collection Overrides"; } }
		protected override Size GridSize { get { return new Size(560, 280); } }

		public void Initialize(int PayorID, int ParentPayorID)
		{
			this.PayorID = PayorID;
			this.ParentPayorID = ParentPayorID;
			LoadRows();
		}

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, string key)
		{
			return m.CollectionPayorStatusTaskOverride_Select(PayorID, ParentPayorID, key);
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, string key)
		{
			m.CollectionPayorStatusTaskOverride_Update(changes, key);
		}

		protected override void PrepareTable(DataTable dt)
		{
			if (dt.Columns.Contains("PayorID"))
				dt.Columns["PayorID"].DefaultValue = PayorID;
		}

		protected override bool IsShown(string column)
		{
			return !column.EndsWith("OverrideID") && column != "PayorID";
		}
	}
}
