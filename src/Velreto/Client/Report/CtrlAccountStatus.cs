/*
 * Fills the base drop-down with an "All" entry followed by the facility's collection account
 * statuses, and selects "All" so the report starts unfiltered by status.
 */
using System.Data;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Collection account status drop-down: the facility's statuses from the report service, with
	/// "All" (0) first.
	/// </summary>
	public class CtrlAccountStatus : CtrlDropDown
	{
		public override void Initialize(XmlNode Node)
		{
			// Runs the base set-up from the definition node before the choices are built and
			// bound.
			base.Initialize(Node);

			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.Report().CollectionAccountStatusSelect(sc.OrgUnitID, sc.GenerateKey());

			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add("Name", typeof(string));
			dtChoice.Columns.Add("Value", typeof(string));
			dtChoice.Rows.Add(new object[] { "All", "0" });
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// Each status shows its Description and takes the first column as its value,
				// turned into a string to match the Value column.
				dtChoice.Rows.Add(new object[] { dr["Description"].ToString(), dr[0].ToString() });
			}
			DisplayMember = "Name";
			ValueMember = "Value";
			cmbChoice.DataSource = dtChoice;
			cmbChoice.DisplayMember = "Name";
			cmbChoice.ValueMember = "Value";
			cmbChoice.SelectedIndex = 0;
		}
	}
}
