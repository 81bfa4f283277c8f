using System.Data;
using System.Drawing;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The general ledger accounts an insurance uses for single service groups, in place of its
	/// own (Maintenance.GetXREFInsuranceServiceGroupGL and SetXREFInsuranceServiceGroupGL).
	/// PartB is 1 for a Medicare part B insurance, which keeps its own list.
	/// </summary>
	public class frmInsuranceEditServiceGroupGL : FormGridEdit
	{
		private int InsuranceID;
		private int PartB;

		protected override string Title { get { return "Service Group GL Accounts"; } }
		protected override Size GridSize { get { return new Size(560, 280); } }

		public void Initialize(int InsuranceID, int PartB)
		{
			this.InsuranceID = InsuranceID;
			this.PartB = PartB;
			LoadRows();
		}

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, string key)
		{
			return m.GetXREFInsuranceServiceGroupGL(InsuranceID, PartB, key);
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, string key)
		{
			m.SetXREFInsuranceServiceGroupGL(changes, key);
		}

		protected override void PrepareTable(DataTable dt)
		{
			if (dt.Columns.Contains("InsuranceID"))
				dt.Columns["InsuranceID"].DefaultValue = InsuranceID;
		}

		protected override bool IsShown(string column)
		{
			return !column.StartsWith("XREF") && column != "InsuranceID";
		}
	}
}
